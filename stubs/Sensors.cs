// STAND-IN: the Windows sensor API (Windows.Devices.Sensors, Windows.Foundation) cannot be had here,
// and this machine has no sensors. GetDefault() gives null unless a test has installed a sensor with
// Installieren(); readings come only from a test's own call of Melden(...).
using System;
using Windows.Foundation;

namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);
}

namespace Windows.Devices.Sensors
{
    public enum AccelerometerReadingType { Standard, Linear, Gravity }

    public enum SimpleOrientation
    {
        NotRotated, Rotated90DegreesCounterclockwise, Rotated180DegreesCounterclockwise,
        Rotated270DegreesCounterclockwise, Faceup, Facedown
    }

    public class AccelerometerReading
    {
        public double AccelerationX { get; internal set; }
        public double AccelerationY { get; internal set; }
        public double AccelerationZ { get; internal set; }
    }

    public class AccelerometerReadingChangedEventArgs
    {
        public AccelerometerReading Reading { get; internal set; }
    }

    public class AccelerometerShakenEventArgs { }

    public class Accelerometer
    {
        private static Accelerometer installiert;
        public static void Installieren(Accelerometer sensor) { installiert = sensor; }
        /// <summary>
        /// The reading type argument is ignored here; Windows returns the default accelerometer for
        /// the requested reading type.
        /// </summary>
        public static Accelerometer GetDefault(AccelerometerReadingType type) => installiert;

        /// <summary>
        /// The minimum interval here is a fixed 16 and can be set, whereas on Windows it is
        /// read-only and comes from the sensor. ReportInterval only stores its value here and
        /// changes no timing.
        /// </summary>
        public uint MinimumReportInterval { get; set; } = 16;
        public uint ReportInterval { get; set; }
        public event TypedEventHandler<Accelerometer, AccelerometerReadingChangedEventArgs> ReadingChanged;
        public event TypedEventHandler<Accelerometer, AccelerometerShakenEventArgs> Shaken;

        public bool HatEmpfaenger => ReadingChanged != null;

        public void Melden(double x, double y, double z)
        {
            ReadingChanged?.Invoke(this, new AccelerometerReadingChangedEventArgs
            { Reading = new AccelerometerReading { AccelerationX = x, AccelerationY = y, AccelerationZ = z } });
        }

        public void Schuetteln() { Shaken?.Invoke(this, new AccelerometerShakenEventArgs()); }
    }

    public class SimpleOrientationSensorOrientationChangedEventArgs
    {
        public SimpleOrientation Orientation { get; internal set; }
    }

    public class SimpleOrientationSensor
    {
        private static SimpleOrientationSensor installiert;
        public static void Installieren(SimpleOrientationSensor sensor) { installiert = sensor; }
        public static SimpleOrientationSensor GetDefault() => installiert;

        public event TypedEventHandler<SimpleOrientationSensor, SimpleOrientationSensorOrientationChangedEventArgs> OrientationChanged;

        public void Melden(SimpleOrientation o)
        {
            OrientationChanged?.Invoke(this, new SimpleOrientationSensorOrientationChangedEventArgs { Orientation = o });
        }
    }

    public class LightSensorReading
    {
        public float IlluminanceInLux { get; internal set; }
    }

    public class LightSensorReadingChangedEventArgs
    {
        public LightSensorReading Reading { get; internal set; }
    }

    public class LightSensor
    {
        private static LightSensor installiert;
        public static void Installieren(LightSensor sensor) { installiert = sensor; }
        public static LightSensor GetDefault() => installiert;

        public uint MinimumReportInterval { get; set; } = 16;
        public uint ReportInterval { get; set; }
        public event TypedEventHandler<LightSensor, LightSensorReadingChangedEventArgs> ReadingChanged;

        public bool HatEmpfaenger => ReadingChanged != null;

        public void Melden(float lux)
        {
            ReadingChanged?.Invoke(this, new LightSensorReadingChangedEventArgs { Reading = new LightSensorReading { IlluminanceInLux = lux } });
        }
    }
}

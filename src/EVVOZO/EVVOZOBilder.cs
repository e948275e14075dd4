using System.Drawing;
using System.Windows.Forms;


namespace EVVOZO
{
    // Struktur der Objekte
    public struct sbobject
    {
        /// <summary>
        /// These structs are separate types from the identically shaped ones in namespace BLE, so
        /// values cannot be passed between them without copying fields.
        /// </summary>
        public int number_of_vertices;	//Anzahl der Eckpunkte
        public int number_of_polygons;  //Anzahl der Polygone
        /// <summary>
        /// Copying the struct shares these arrays rather than duplicating them.
        /// </summary>
        public sbpolygon[] polygon;		//Die Polygondaten
        public sbvertex[] vertex;		//Die Eckpunktdaten
    };

    /// <summary>Struktur der Einzelpolygone</summary>
    public struct sbpolygon
    {
        public int number_of_vertices; //Zahl der Polygon-Eckpunkte
        public Color color;			   //Farbe des Polygons
        public int[] vertex;		   //Indizes der Eckpunkte
        public int gezeichnet;		   //Status (gezeichnet yes/no) des Polygons
        public int sichtbar;		   //Sichtbarkeitsfaktor (von hinten oder vorne)
    };

    /// <summary>Struktur der Einzeleckpunkte - 4D-Vektoren</summary>
    public struct sbvertex
    {
        public int lx, ly, lz, lt;					//Lokale Koordinaten
        public int wx, wy, wz, wt;					//Weltkoordinaten
    };
}

/*
 * One apparition site: name, description file, country, date, and two drawable ids.
 */
using System;

namespace Objawienia
{
    public class Class_Lokalizacja
    {
        public int Id;
        public string Nazwa;
        public string Opis;
        public string Kraj;
        public DateTime Data;
        public int Image;
        public int Flag;
    }
}

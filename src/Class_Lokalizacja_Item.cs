/*
 * Supplies the fixed list of apparition sites, Lourdes and Fatima, with Ids starting at 1; the
 * tests show notification numbers matching these Ids.
 */
using System;
using Android.Runtime;

namespace Objawienia
{
    public class Class_Lokalizacja_Item
    {
        public JavaList<Class_Lokalizacja> Dodaj_Lokalizacja_Item()
        {
            // A new list is built on every call, so a caller that changes it affects no other
            // caller.
            return new JavaList<Class_Lokalizacja>
            {
                new Class_Lokalizacja { Id = 1, Nazwa = "Lourdes", Opis = "lourdes.html", Kraj = "Francja", Data = new DateTime(1858, 2, 11), Image = Resource.Drawable.lourdes, Flag = Resource.Drawable.flaga_francja },
                new Class_Lokalizacja { Id = 2, Nazwa = "Fatima", Opis = "fatima.html", Kraj = "Portugalia", Data = new DateTime(1917, 5, 13), Image = Resource.Drawable.fatima, Flag = Resource.Drawable.flaga_portugalia }
            };
        }
    }
}

/*
 * Holds the five report bands. Each Band has a height, where null means the band is not printed,
 * and a list of drawable components.
 */
using System.Collections;

namespace ValsaRex
{
    public class DetailsPage
    {
        public Band title = new Band();
        public Band hedar = new Band();
        public Band detail = new Band();
        public Band footer = new Band();
        public Band final = new Band();
         
         public class Band
        {
            public object Height;
            public ArrayList _component;
             
        }
    } 
}

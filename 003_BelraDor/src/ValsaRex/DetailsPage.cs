using System.Collections;

namespace ValsaRex
{
    /// <summary>
    /// Holds the five report bands; each band keeps its height and the components drawn in it.
    /// </summary>
    public class DetailsPage
    {
        public _Height title = new _Height();
        public _Height hedar = new _Height();
        public _Height detail = new _Height();
        public _Height footer = new _Height();
        public _Height final = new _Height();
         
         /// <summary>
         /// A band whose Height stays null is skipped entirely when printing.
         /// </summary>
         public class _Height
        {
            public object Height;
            public ArrayList _component;
             
        }
    } 
}

/*
 * A drawn text element that shows either a date or a page number. The date comes from a time stamp
 * taken once, when the element is created. Setting the format or the kind rewrites the inherited
 * Text, so the base class's painting and printing show the result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DralaLor;

namespace BelraDor
{
    public class bravovio_DrawDateTime : bravovio_DrawText
    {

        public enum TypeText
        {
            bravovioDateTime,
            bravovioNumberPage
        }
        private TypeText _typ;
        /// <summary>
        /// Matching is exact and case-sensitive, and any other name, including null, falls back to
        /// bravovioDateTime.
        /// </summary>
        public TypeText TypeTextFromString(string Name) 
        {
           if (Name == "bravovioDateTime") 
           {
               return TypeText.bravovioDateTime;
           }
           if (Name == "bravovioNumberPage")
           {
               return TypeText.bravovioNumberPage;
           }
          return TypeText.bravovioDateTime;
        }
        /// <summary>
        /// Set once, when the element is created, so a later format change reformats this same
        /// moment rather than the current time.
        /// </summary>
        private DateTime dt = DateTime.Now;
        protected string _strFormatDateTime = "dd.MM.yyyy HH:mm";
        public bravovio_DrawDateTime(Control p):base(p) 
        {
            this.ColorText = Color.Black;
            this.Text = DateTime.Now.ToString(this._strFormatDateTime);
        }

        public bravovio_DrawDateTime(bravovio_DrawDateTime _s):base(_s)
        {
            this.FormatDataTime = _s.FormatDataTime;
            // Order matters: the format is applied first, then the kind is set, and that setter
            // writes Text again. For a page number this leaves "1" instead of a date.
            this.TypText = _s.TypText;
        }
        public string FormatDataTime 
        {
            get
            {
                return _strFormatDateTime;
            }
            set
            {
                _strFormatDateTime = value;
                // Changing the format redraws the text from the stored date, unless the element
                // is a page number. A format DateTime cannot use throws here.
                if (_typ == TypeText.bravovioDateTime) Text = dt.ToString(_strFormatDateTime);
            }
        }
        public TypeText TypText
        {
            get
            {
                return _typ;
            }
            set
            {
                _typ = value;
                if (_typ == TypeText.bravovioDateTime)
                {
                    Text = dt.ToString(_strFormatDateTime);
                }
                else
                {
                    Text = "1";
                }
            }
        }
    }
}

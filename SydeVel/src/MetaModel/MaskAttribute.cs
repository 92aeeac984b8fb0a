/*
 * Attribute that carries a mask string, set once in the constructor and exposed read-only through
 * Mask.
 */
using System;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Resources;


namespace SydeVel.MetaModel
{
    public class MaskAttribute : System.Attribute
    {

        private string _Mask;

        public string Mask
        {
            get
            {
                return _Mask;
            }
        }

        public MaskAttribute(string mask)
        {
            _Mask = mask;
        }
    }

}

/*
 * Holds the drawing surface the order book histogram loop paints through.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DrareMex
{
    public partial class FormOrderBook : Form
    {
        /// <summary>
        /// Bound once in the constructor to the 207x97 histogram bitmap, then repainted every
        /// polling pass.
        /// </summary>
        public Graphics g;
    }
}

/*
 * Declares an empty public class in the DrareMex namespace; its only member is a parameterless
 * constructor that does nothing.
 */
using System.Runtime.ConstrainedExecution;
using System.Runtime.Remoting.Contexts;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Forms;
using Telegram.Bot;

namespace DrareMex
{
    public class AI_MetaLine_Trading
    {
       


        public AI_MetaLine_Trading()
        {
        }
    }
}

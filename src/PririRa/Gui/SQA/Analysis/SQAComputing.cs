/*
 * Declares ValuesChangedDelegate, a delegate type taking no arguments and returning nothing.
 */
using System.Windows.Forms;
using PririRa.BusinessLayer.BusinessObjects;
using PririRa.Interfaces;
using PririRa.BusinessLayer.Analysis.SQA.SQA_1_0;
using PririRa.Gui.Utils;
using PririRa.BusinessLayer;

namespace PririRa.Gui.SQA.Analysis
{
    public delegate void ValuesChangedDelegate();
}

namespace SAPatch.My
{
    using global::Microsoft.VisualBasic.ApplicationServices;
    using global::Microsoft.VisualBasic.CompilerServices;
    using System.CodeDom.Compiler;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

}

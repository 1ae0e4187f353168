using System.Drawing;

namespace Quest.Tuning.Common.CommonUserCtrls
{
    /// <summary>
    /// The product's bind variable values control. Here: the colour in which the product's bind
    /// value editors show a value that is NULL (an empty value).
    /// </summary>
    public class ucBindVars : BaseXtraUserControl
    {
        public static readonly Color NullColor = Color.Gray;
    }
}

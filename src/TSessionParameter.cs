/*
 * Holds one session parameter as a name, a value and a flag for whether the value is quoted.
 * Equality and sort order depend on Name alone, so two instances with the same name but different
 * values count as equal and sort together. Properties is not stored but looked up from the name on
 * each read, and Clone copies all three fields into a new instance.
 */
using System;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The class representing a session parameter with its value
    /// </summary>
    public class TSessionParameter : ICloneable, IComparable
    {
        #region Data members
        private String      FName;
        private String      FValue;
        private Boolean     FQuote;
        #endregion

        #region Public properties
        public String       Name
        {
            get { return FName; }
            set { FName = value; }
        }

        public String       Value
        {
            get { return FValue; }
            set
            {
                if (FValue != value)
                {
                    FValue = value;
                }   
            }
        }

        public Boolean      Quote
        {
            get { return FQuote; }
            set { FQuote = value; }
        }

        public TSessionParameterProperties Properties
        {
            // Recomputed from FName on every read, so it follows any later change to Name.
            get { return ucSessionParameters.StrToTSessionParameterProperties(FName); }
        }

        #endregion

        #region Constructor, [Object] Overrides
        public TSessionParameter()
        {
            FName = null;
            FValue = null;
        }

        public TSessionParameter(String aName, String aValue, Boolean aQuote) :
            this()
        {
            FName = aName;
            FValue = aValue;
            FQuote = aQuote;
        }

        public override Boolean Equals(object obj)
        {
            Boolean result = false;

            TSessionParameter val = obj as TSessionParameter;
            // Only the names are compared, with ordinal case-sensitive string equality; Value and
            // Quote are ignored, which lets List.IndexOf find a parameter by its name.
            if ((val != null) && (val.Name == Name))
            {
                result = true;
            }  

            return result;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion

        #region ICloneable Members

        public object Clone()
        {
            return new TSessionParameter() 
                            { 
                                Name = Name, 
                                Value = Value,
                                Quote = Quote
                            };
        }

        #endregion

        #region IComparable Members

        public int CompareTo(object o)
        {
            // A null or non-parameter argument makes this instance sort after it; otherwise the
            // order is that of the names, using culture-sensitive string comparison.
            TSessionParameter sp = o as TSessionParameter;
            if (sp == null)
                return 1;
            return Name.CompareTo(sp.Name);
        }

        #endregion
    }
}

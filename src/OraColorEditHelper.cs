/*
 * Stores color-edit settings for BaseColorEditHelper by routing every load and save to
 * TConnectionManager parameter calls keyed by ParameterKey. Numeric colors are saved as their
 * decimal text and read back through GetIntParameterValue, and custom colors as plain strings. The
 * private constructor leaves the shared Instance field as the only object.
 */
using System;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Common
{
    public class OraColorEditHelper : BaseColorEditHelper<Quest.Tuning.Preferences.TParaBase.ParameterKey>
    {
        private OraColorEditHelper() { }

        public static OraColorEditHelper Instance = new OraColorEditHelper();

        public override void SaveColorToReg(Quest.Tuning.Preferences.TParaBase.ParameterKey key, int color)
        {
            TConnectionManager.SetParameterValue(key, color.ToString());
        }

        public override void SaveCustomColorToReg(Quest.Tuning.Preferences.TParaBase.ParameterKey key, String customcolor)
        {
            // Calling ToString on a string returns the same text.
            TConnectionManager.SetParameterValue(key, customcolor.ToString());
        }

        public override int LoadColorFromReg(Quest.Tuning.Preferences.TParaBase.ParameterKey key)
        {
            return TConnectionManager.GetIntParameterValue(key);
        }

        public override string LoadCustomColorFromReg(Quest.Tuning.Preferences.TParaBase.ParameterKey key)
        {
            return TConnectionManager.GetStrParameterValue(key);
        }

    }
}

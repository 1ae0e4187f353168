namespace Quest.Tuning.Common.DevExpressCtrls
{
    /// <summary>
    /// Keeps the colours a user picks in a colour editor: the chosen colour (as its ARGB number)
    /// and the user's custom colours (as text), each under a settings key of type TKey. A product
    /// module says where they are stored.
    /// </summary>
    public abstract class BaseColorEditHelper<TKey>
    {
        public abstract void SaveColorToReg(TKey key, int color);

        public abstract void SaveCustomColorToReg(TKey key, string customcolor);

        public abstract int LoadColorFromReg(TKey key);

        public abstract string LoadCustomColorFromReg(TKey key);
    }
}

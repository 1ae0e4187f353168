using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Keeps the font the user chose for each CustomFontUserType and hands it to the subscribers
    /// of that type: at once when they subscribe (if a font is set) and whenever SetFont changes
    /// it. A BaseXtraForm or BaseXtraUserControl gets it through UseCustomFont, another control as
    /// its Font, any other object through a writable Font property. A disposed component is
    /// dropped on its own.
    /// </summary>
    public static class CustomFontUtil
    {
        private static readonly object FLock = new object();
        private static readonly Dictionary<CustomFontUserType, Font> FFonts = new Dictionary<CustomFontUserType, Font>();
        private static readonly List<KeyValuePair<CustomFontUserType, object>> FSubscribers = new List<KeyValuePair<CustomFontUserType, object>>();

        /// <summary>
        /// The data grids' font when the user chose none; the base of Scale.
        /// </summary>
        public static Font FontDataGridDefault
        {
            get { return TCommon.DefaultFont; }
        }

        public static void Subscribe(CustomFontUserType aType, object aSubscriber)
        {
            if (aSubscriber == null)
                throw new ArgumentNullException(nameof(aSubscriber));
            Font font;
            lock (FLock)
            {
                bool known = false;
                bool same = false;
                foreach (KeyValuePair<CustomFontUserType, object> pair in FSubscribers)
                {
                    if (!ReferenceEquals(pair.Value, aSubscriber))
                        continue;
                    known = true;
                    same |= pair.Key == aType;
                }
                if (!same)
                    FSubscribers.Add(new KeyValuePair<CustomFontUserType, object>(aType, aSubscriber));
                if (!known && aSubscriber is IComponent component)
                    component.Disposed += Subscriber_Disposed;
                FFonts.TryGetValue(aType, out font);
            }
            if (font != null)
                Apply(aType, aSubscriber, font);
        }

        /// <summary>
        /// Drops every subscription of aSubscriber.
        /// </summary>
        public static void Unsubscribe(object aSubscriber)
        {
            if (aSubscriber == null)
                return;
            lock (FLock)
            {
                if (FSubscribers.RemoveAll(pair => ReferenceEquals(pair.Value, aSubscriber)) > 0 && aSubscriber is IComponent component)
                    component.Disposed -= Subscriber_Disposed;
            }
        }

        /// <summary>
        /// Sets the font of aType and applies it to the subscribers of aType.
        /// </summary>
        public static void SetFont(CustomFontUserType aType, Font aFont)
        {
            if (aFont == null)
                throw new ArgumentNullException(nameof(aFont));
            List<object> subscribers = new List<object>();
            lock (FLock)
            {
                FFonts[aType] = aFont;
                foreach (KeyValuePair<CustomFontUserType, object> pair in FSubscribers)
                {
                    if (pair.Key == aType)
                        subscribers.Add(pair.Value);
                }
            }
            foreach (object subscriber in subscribers)
                Apply(aType, subscriber, aFont);
        }

        /// <summary>
        /// Sets a regular font of aFontName, aSize points, for aType.
        /// </summary>
        public static void SetFont(CustomFontUserType aType, string aFontName, double aSize)
        {
            SetFont(aType, new Font(aFontName, (float)aSize, FontStyle.Regular, GraphicsUnit.Point));
        }

        /// <summary>
        /// The font of aType; the product's default font while none is set.
        /// </summary>
        public static Font GetFont(CustomFontUserType aType)
        {
            lock (FLock)
            {
                Font font;
                return FFonts.TryGetValue(aType, out font) ? font : TCommon.DefaultFont;
            }
        }

        /// <summary>
        /// How much larger aFont is than aBase, e.g. 1.5 for 12pt against 8pt.
        /// </summary>
        public static double Scale(Font aBase, Font aFont)
        {
            return aFont.SizeInPoints / aBase.SizeInPoints;
        }

        private static void Subscriber_Disposed(object sender, EventArgs e)
        {
            Unsubscribe(sender);
        }

        private static void Apply(CustomFontUserType aType, object aSubscriber, Font aFont)
        {
            Control control = aSubscriber as Control;
            if (control != null)
            {
                if (control.IsDisposed)
                    return;
                Action apply = () =>
                {
                    if (control is BaseXtraUserControl userControl)
                        userControl.UseCustomFont(aType, aFont);
                    else if (control is BaseXtraForm form)
                        form.UseCustomFont(aType, aFont);
                    else
                        control.Font = aFont;
                };
                if (control.IsHandleCreated && control.InvokeRequired)
                    control.BeginInvoke(apply);
                else
                    apply();
                return;
            }
            PropertyInfo property = null;
            foreach (PropertyInfo candidate in aSubscriber.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // A property hidden with "new" is listed twice; the most derived one wins.
                if (candidate.Name == "Font" && (property == null || candidate.DeclaringType.IsSubclassOf(property.DeclaringType)))
                    property = candidate;
            }
            if (property != null && property.CanWrite && property.PropertyType.IsAssignableFrom(typeof(Font)))
                property.SetValue(aSubscriber, aFont, null);
        }
    }
}

using System;

namespace ContentLoader.ContentProperty
{
    /// <summary>
    /// Ability to store the actual property data, yet contain the actual type.
    /// </summary>
    public struct Property
    {
        public int? Value;
        public string Text;
        public Type Type;

        /// <summary>
        /// A null data throws on ToString.
        /// </summary>
        public Property(Type type, object data)
        {
            Text = string.Empty;
            Value = null;
            Type = type;

            // Only exactly string fills Text. Any other type fills Value, or leaves it null when
            // parsing fails, as DBNull's empty text does.
            if (type.Equals(typeof(string)))
                Text = data.ToString();
            else
            {
                int temp = 0;

                if (int.TryParse(data.ToString(), out temp))
                    Value = temp;
            }
        }
    }
}

namespace EZFreeRibbon
{
    internal static class Constants
    {
        internal static class REGISTRY_KEYS
        {
            /// <summary>
            /// Prefix that a product's name is appended to, as in SOFTWARE + "EZSplit".
            /// </summary>
            internal const string SOFTWARE = "Software\\";

            /// <summary>
            /// The add-in's own key.
            /// </summary>
            internal const string SOFTWARE1 = SOFTWARE + "EZFree";
        }
    }
}

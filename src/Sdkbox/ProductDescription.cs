namespace Sdkbox
{
    // Properties of a product
    [System.Serializable]
    public struct ProductDescription
    {
        /// <summary>
        /// Display name. It is kept separate from the symbolic id below.
        /// </summary>
        public string name;
        /// Symbolic identifier for this product
        public string id;
        
        /// Whether this product is consumable
        public bool consumable;
    }
}

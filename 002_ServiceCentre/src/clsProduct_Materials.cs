/*
 * Plain record pairing a product code with a material code and quantity.
 */
namespace ServiceCentre
{
    public class clsProduct_Materials
    {
        public string ProdCode = "";
        public string MatCode = "";
        public float MatQty = 0;
    }
}

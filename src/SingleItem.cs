/*
 * Plain data holder: ten public string fields describing an item's ID, color, size, cost, money
 * type and unit, with no behavior.
 */
namespace Dorvitec.PosOne
{
    class SingleItem
    {
        public string itemID;
        public string itemColor;
        public string itemSize;
        public string colorChName;
        public string colorEnName;
        public string sizeChName;
        public string sizeEnName;
        public string cost;
        public string moneyType;
        public string unitName;
    }
}

// 替身：框架下拉框的选项（键与显示值）；下拉框显示其值。
namespace Dorvitec.Windows
{
    public partial class RepositoryItemComboBoxEx
    {
        public string ItemKey { get; set; }
        public string ItemValue { get; set; }

        public override string ToString()
        {
            return this.ItemValue;
        }
    }
}

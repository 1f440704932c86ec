// 替身：框架的数据集压缩（DataSet 的 XML 经 GZip 压缩）。
using System.Data;
using System.IO;
using System.IO.Compression;

namespace DorvitecZip
{
    public static class ZIP
    {
        public static byte[] CompressDS(DataSet dataSet)
        {
            using (MemoryStream output = new MemoryStream())
            {
                using (GZipStream zip = new GZipStream(output, CompressionMode.Compress))
                {
                    dataSet.WriteXml(zip, XmlWriteMode.WriteSchema);
                }
                return output.ToArray();
            }
        }
    }
}

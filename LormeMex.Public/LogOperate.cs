/*
 * Turns a changed data set into the bytes stored as log content, and back again. EncodeLogPack
 * writes the schema and then a DiffGram under one LogPack element, and compresses the result.
 * DecodeLogPack accepts only format version "1". It decompresses the content and reads the two
 * parts back in the same order.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;

namespace LormeMex.Public
{
    /// <summary>
    /// 日志包(n_log.内容)的打包与解包
    /// 格式版本 "1"：压缩(OftenFunction.CompressBytes)的 UTF-8 XML 文档，根元素 LogPack 下依次是
    /// 数据集的架构(xs:schema)和 DiffGram，所以每行的状态(新增/修改/删除)、原值和新值都能还原
    /// </summary>
    public static class LogOperate
    {
        /// <summary>
        /// 当前写入的格式版本
        /// </summary>
        private const string FormatVersion = "1";

        /// <summary>
        /// 把修改的数据集打包为日志内容
        /// </summary>
        public static byte[] EncodeLogPack(DataSet AData)
        {
            MemoryStream ms = new MemoryStream();
            // UTF8Encoding(false) writes no byte order mark.
            XmlTextWriter writer = new XmlTextWriter(ms, new UTF8Encoding(false));
            writer.WriteStartElement("LogPack");
            AData.WriteXmlSchema(writer);
            AData.WriteXml(writer, XmlWriteMode.DiffGram);
            writer.WriteEndElement();
            // Flush moves the writer's buffered output into the stream before ToArray reads it;
            // without the flush the tail of the XML could be missing.
            writer.Flush();
            return P.OftenFunction.CompressBytes(ms.ToArray());
        }

        /// <summary>
        /// 把日志内容解包为数据集，行状态和原值、新值与打包时相同
        /// </summary>
        public static DataSet DecodeLogPack(byte[] AContent, string AFormatVersion)
        {
            // Only the current version is accepted, so content with any other version string fails
            // before it is decompressed.
            if (AFormatVersion != FormatVersion)
                throw new Exception("不支持的日志格式版本:" + AFormatVersion);

            DataSet rtn = new DataSet();
            XmlTextReader reader = new XmlTextReader(new MemoryStream(P.OftenFunction.DeCompressBytes(AContent)));
            reader.MoveToContent();
            reader.ReadStartElement("LogPack");
            reader.MoveToContent();
            // The schema is read first because DiffGram reading fills only the tables and columns
            // the data set already has.
            rtn.ReadXmlSchema(reader);
            reader.MoveToContent();
            rtn.ReadXml(reader, XmlReadMode.DiffGram);
            reader.Close();
            return rtn;
        }
    }
}

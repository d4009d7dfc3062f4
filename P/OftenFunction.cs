/*
 * Static helpers used across the program. They cover null- and DBNull-tolerant conversions,
 * recursive folder copying, single-entry zip compression of streams and byte arrays, line-based
 * symmetric encryption, string/byte conversion, pixel/millimetre conversion, and mapping CLR types
 * to DbType. CompressDataSet chains two steps: it binary-serializes the DataSet into memory,
 * rewinds, and then hands that memory to CompressStream. DeCompressDataSet runs the same path in
 * reverse through DeCompressStream.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Checksums;
using System.Security.Cryptography;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.Serialization.Formatters.Binary;

namespace P
{
  public class OftenFunction
  {
    private OftenFunction() { }

    /// <summary>
    /// 取IP地址
    /// </summary>
    public static String GetIP()
    {
      // Takes the first address DNS returns for the local host name. Which entry comes first is up
      // to the resolver, so it may be an IPv6 address.
      return Dns.GetHostAddresses(Dns.GetHostName())[0].ToString();
    }

    /// <summary>
    /// 安全类型转换
    /// </summary>
    public static bool SafeToBool(Object o)
    {
      // Null, DBNull and the empty string give false. Other strings go through Boolean.Parse,
      // which accepts "true" or "False" but throws on "1". Any other value is unboxed, so a boxed
      // int throws InvalidCastException.
      if (o == null || o == DBNull.Value)
        return false;
      else if (o.GetType() == typeof(String))
      {
        if (o.ToString() == String.Empty)
          return false;
        else
          return Boolean.Parse(o.ToString());
      }
      else
        return (bool)o;
    }

    /// <summary>
    /// 安全类型转换
    /// </summary>
    public static int SafeToInt(Object o)
    {
      // Strings use int.Parse, so "1.5" throws. Non-string values go through Convert.ToInt32,
      // which rounds half to even: 2.5 gives 2 and 3.5 gives 4.
      if (o == null || o == DBNull.Value)
        return 0;
      else if (o.GetType() == typeof(String))
      {
        if (o.ToString() == String.Empty)
          return 0;
        else
          return int.Parse(o.ToString());
      }
      else
        return Convert.ToInt32(o);
    }

    /// <summary>
    /// 安全类型转换
    /// </summary>
    public static double SafeToDouble(Object o)
    {
      if (o == null || o == DBNull.Value)
        return 0.0D;
      else if (o.GetType() == typeof(String))
      {
        if (o.ToString() == String.Empty)
          return 0;
        else
          return double.Parse(o.ToString());
      }
      else if (o.GetType() == typeof(decimal))
      {
        return (double)(decimal)o;
      }
      else
        return Convert.ToDouble(o);
    }

    /// <summary>
    /// 安全类型转换
    /// </summary>
    public static decimal SafeToDecimal(Object o)
    {
      if (o == null || o == DBNull.Value)
        return new Decimal(0);
      else if (o.GetType() == typeof(String))
      {
        if (o.ToString() == String.Empty)
          return new Decimal(0);
        else
          return Decimal.Parse(o.ToString());
      }
      else
        return Convert.ToDecimal(o);
    }

    /// <summary>
    /// 安全类型转换
    /// </summary>
    public static DateTime SafeToDateTime(Object o)
    {
      // DateTime.MinValue stands for null, DBNull and empty text. Non-string values are unboxed,
      // so anything but a boxed DateTime throws.
      if (o == null || o == DBNull.Value)
        return DateTime.MinValue;
      else if (o.GetType() == typeof(String))
      {
        if (o.ToString() == String.Empty)
          return DateTime.MinValue;
        else
          return DateTime.Parse(o.ToString());
      }
      else
        return (DateTime)o;
    }

    /// <summary>
    /// 安全类型转换
    /// </summary>
    public static String SafeToString(Object o)
    {
      if (o == null || o == DBNull.Value)
        return String.Empty;
      else
        return o.ToString();
    }

    /// <summary>
    /// 拷贝文件夹
    /// </summary>
    public static void XCopy(String ASourcePath, String ADestPath)
    {
      // Creates the destination first, then copies the files at this level, overwriting existing
      // ones. It then recurses into each subdirectory under its own name, so C:\a\x\y.txt copied
      // with XCopy("C:\a", "D:\b") lands at D:\b\x\y.txt.
      if (!Directory.Exists(ADestPath))
        Directory.CreateDirectory(ADestPath);
      String AFile;
      String[] s = Directory.GetFiles(ASourcePath);
      for (int i = 0; i < s.Length; i++)
      {
        AFile = s[i];
        File.Copy(AFile, Path.Combine(ADestPath, Path.GetFileName(AFile)), true);
      }
      String ADir;
      s = Directory.GetDirectories(ASourcePath);
      for (int i = 0; i < s.Length; i++)
      {
        ADir = s[i];
        XCopy(ADir, Path.Combine(ADestPath, Path.GetFileName(ADir)));
      }
    }

    /// <summary>
    /// 把ASource压缩到ADest中
    /// </summary>
    public static void CompressStream(Stream ASource, Stream ADest)
    {
      // Reads the source from its current position in 10 KB chunks until Read returns 0.
      // Everything goes into one zip entry named "New".
      int chunkSize = 10 * 1024;
      byte[] buff = new byte[chunkSize];
      int readed;
      ZipOutputStream zos = new ZipOutputStream(ADest);
      ZipEntry entry = new ZipEntry("New");
      zos.PutNextEntry(entry);
      readed = ASource.Read(buff, 0, chunkSize);
      while (readed > 0)
      {
        zos.Write(buff, 0, readed);
        readed = ASource.Read(buff, 0, chunkSize);
      }
      zos.Finish();
      zos.Close();
    }

    /// <summary>
    /// 把ASource解压到ADest中
    /// </summary>
    public static void DeCompressStream(Stream ASource, Stream ADest)
    {
      // Only the first entry is extracted and any later entries are ignored. An archive with no
      // entry writes nothing to ADest.
      int chunkSize = 10 * 1024;
      int readed;
      byte[] buff = new byte[chunkSize];
      ZipInputStream zis = new ZipInputStream(ASource);
      ZipEntry entry;
      if ((entry = zis.GetNextEntry()) != null)
      {
        readed = zis.Read(buff, 0, chunkSize);
        while (readed > 0)
        {
          ADest.Write(buff, 0, readed);
          readed = zis.Read(buff, 0, chunkSize);
        }
      }
      zis.Close();
    }

    /// <summary>
    /// 把ABytes压缩
    /// </summary>
    public static byte[] CompressBytes(byte[] ABytes)
    {
      // Uses the same entry name "New" that CompressStream uses.
      return CompressBytes(ABytes, "New");
    }

    /// <summary>
    /// 把ABytes压缩
    /// </summary>
    public static byte[] CompressBytes(byte[] ABytes, String AName)
    {
      MemoryStream AStream = new MemoryStream();
      ZipOutputStream zos = new ZipOutputStream(AStream);
      ZipEntry entry = new ZipEntry(AName);
      zos.PutNextEntry(entry);
      zos.Write(ABytes, 0, ABytes.Length);
      zos.Finish();
      zos.Close();
      // MemoryStream.ToArray still works after the stream is closed, which is why it can follow
      // zos.Close.
      return AStream.ToArray();
    }

    /// <summary>
    /// 把ABytes解压
    /// </summary>
    public static byte[] DeCompressBytes(byte[] ABytes)
    {
      // Null input gives null, as does an archive with no entry. The buffer is sized from the
      // entry's recorded Size.
      if (ABytes == null)
        return null;
      MemoryStream AStream = new MemoryStream(ABytes);
      byte[] buff = null;
      ZipInputStream zis = new ZipInputStream(AStream);
      ZipEntry entry;
      int pos = 0;
      if ((entry = zis.GetNextEntry()) != null)
      {
        buff = new byte[entry.Size];
        // Read may return fewer bytes than asked, so the loop advances pos until Size bytes arrive
        // or the stream ends. For a 25,000-byte entry read as 10,000 + 10,000 + 5,000, pos goes
        // 10,000, 20,000, 25,000.
        while (pos < entry.Size)
        {
          int j = zis.Read(buff, pos, (int)entry.Size - pos);
          if (j <= 0)
            break;
          pos += j;
        }
      }
      zis.Close();
      AStream.Close();
      return buff;
    }

    /// <summary>
    /// 应用程序路径
    /// </summary>
    public static string AppStartPath
    {
      get
      {
        return Application.StartupPath;
      }
    }

    /// <summary>
    /// 将条件合并
    /// </summary>
    public static String TermCombine(String ATerm1, String ATerm2)
    {
      // Null and empty count alike. Two non-empty terms are each wrapped in parentheses before
      // joining, so ("a=1 or b=2", "c=3") gives "(a=1 or b=2) and (c=3)" and keeps each term's own
      // logic intact.
      if ((ATerm1 == null || ATerm1 == String.Empty) &&
        (ATerm2 == null || ATerm2 == String.Empty))
      {
        return String.Empty;
      }
      else if (ATerm1 == null || ATerm1 == String.Empty)
      {
        return ATerm2;
      }
      else if (ATerm2 == null || ATerm2 == String.Empty)
      {
        return ATerm1;
      }
      else
      {
        return String.Format("({0}) and ({1})", ATerm1, ATerm2);
      }
    }

    public static string ToString(Object AValue, string AFormat)
    {
      string ResultValue = String.Empty;
      // The format applies only to exact decimal and double values. ToString(1.5m, "0.00") gives
      // "1.50", while ToString(3, "0.00") gives "3". A null AValue throws.
      if (AValue.GetType() == typeof(decimal))
      {
        ResultValue = ((decimal)AValue).ToString(AFormat);
      }
      else if (AValue.GetType() == typeof(double))
      {
        ResultValue = ((double)AValue).ToString(AFormat);
      }
      else
      {
        ResultValue = AValue.ToString();
      }
      return ResultValue;
    }

    public static byte[] Encrypt(string PlainText, SymmetricAlgorithm key)
    {
      MemoryStream memoryStream = new MemoryStream();
      CryptoStream cryptoStream = new CryptoStream(memoryStream, key.CreateEncryptor(), CryptoStreamMode.Write);
      // StreamWriter encodes as UTF-8 and WriteLine appends a line break. Closing the writer
      // flushes it and closes the CryptoStream, which writes the final padded block, so this must
      // happen before memoryStream.ToArray.
      StreamWriter streamWriter = new StreamWriter(cryptoStream);
      streamWriter.WriteLine(PlainText);
      streamWriter.Close();
      cryptoStream.Close();

      byte[] CypherText = memoryStream.ToArray();
      memoryStream.Close();
      return CypherText;
    }

    public static string Decrypt(byte[] CypherText, SymmetricAlgorithm key)
    {
      MemoryStream memoryStream = new MemoryStream(CypherText);
      CryptoStream cryptoStream = new CryptoStream(memoryStream, key.CreateDecryptor(), CryptoStreamMode.Read);
      StreamReader streamReader = new StreamReader(cryptoStream);
      // Reads only the first line, which strips the line break Encrypt appended. Text containing
      // its own line break comes back cut at that break.
      string PlainText = streamReader.ReadLine();
      streamReader.Close();
      cryptoStream.Close();
      memoryStream.Close();
      return PlainText;
    }

    /// <summary>
    /// 压缩一个DataSet对象
    /// </summary>
    public static void CompressDataSet(DataSet ADataSet, Stream AStream)
    {
      // Binary RemotingFormat makes the DataSet serialize its data in binary instead of XML.
      // Setting DateTime columns to Unspecified keeps their values from being shifted between time
      // zones on deserialization. Both settings stay changed on the caller's DataSet.
      ADataSet.RemotingFormat = SerializationFormat.Binary;
      foreach (DataTable ATable in ADataSet.Tables)
      {
        foreach (DataColumn AColumn in ATable.Columns)
        {
          if (AColumn.DataType == typeof(DateTime))
          {
            AColumn.DateTimeMode = DataSetDateTime.Unspecified;
          }
        }
      }
      BinaryFormatter ABinary = new BinaryFormatter();
      MemoryStream AUnCompressStream = new MemoryStream();
      ABinary.Serialize(AUnCompressStream, ADataSet);
      // Serialize leaves the position at the end, and CompressStream reads from the current
      // position, so the rewind is required.
      AUnCompressStream.Seek(0, SeekOrigin.Begin);
      CompressStream(AUnCompressStream, AStream);
    }

    /// <summary>
    /// 解压缩一个DataSet对象
    /// </summary>
    public static DataSet DeCompressDataSet(Stream AStream)
    {
      BinaryFormatter ABinary = new BinaryFormatter();
      MemoryStream ACompressStream = new MemoryStream();
      DeCompressStream(AStream, ACompressStream);
      ACompressStream.Seek(0, SeekOrigin.Begin);
      // Returns null if the payload deserializes to something other than a DataSet.
      return ABinary.Deserialize(ACompressStream) as DataSet;
    }

    /// <summary>
    /// 字符串转字节数组
    /// </summary>
    public static byte[] StringToByteArray(string AString)
    {
      // StreamWriter's default UTF-8 encoding writes no byte order mark, so "é" becomes two bytes.
      MemoryStream Ms = new MemoryStream();
      StreamWriter sw = new StreamWriter(Ms);
      sw.Write(AString);
      sw.Close();
      return Ms.ToArray();
    }

    /// <summary>
    /// 字节数组转字符串
    /// </summary>
    public static string ByteArrayToString(byte[] ABytes)
    {
      if (ABytes == null)
        return String.Empty;
      MemoryStream Ms = new MemoryStream(ABytes);
      // StreamReader detects a byte order mark if one is present and otherwise reads UTF-8.
      StreamReader sr = new StreamReader(Ms);
      string s = sr.ReadToEnd();
      sr.Close();
      return s;
    }

    public static float PixelToMM(float AValue)
    {
      // 0.264583 is 25.4 / 96, the millimetres per pixel at 96 dots per inch, so 96 pixels give
      // about 25.4 mm.
      return AValue * 0.264583F;
    }

    public static float MMToPixel(float AValue)
    {
      return AValue / 0.264583F;
    }

    public static byte[] ReadAllByte(Stream AStream)
    {
      // Requires a seekable stream with a Length. The position is reset to 0, so the whole stream
      // is read whatever its position was.
      byte[] ABytes = new byte[AStream.Length];
      AStream.Position = 0;
      AStream.Read(ABytes, 0, (int)AStream.Length);
      return ABytes;
    }

    public static DbType ConvertTypeToDbType(Type AType)
    {
      // String maps to the non-Unicode AnsiString. Types not listed, such as bool or long, fall
      // through to DbType.String.
      if (AType == typeof(String))
        return DbType.AnsiString;
      else if (AType == typeof(decimal))
        return DbType.Decimal;
      else if (AType == typeof(DateTime))
        return DbType.DateTime;
      else if (AType == typeof(double))
        return DbType.Double;
      else if (AType == typeof(int))
        return DbType.Int32;
      else if (AType == typeof(byte[]))
        return DbType.Binary;
      else if (AType == typeof(float))
        return DbType.Single;
      else
        return DbType.String;
    }
  }
}

/*
 * Holds process-wide static values and helpers for the updater. Program.Main fills the version and
 * key fields, and the version check in Upd_Form fills the new-build fields; both are read back
 * when downloading and relaunching. GetEncCode and GetFileID build uppercase MD5 hex strings on
 * top of Reverse and GetMD5. Compress and Decompress wrap GZip, and Decompress drains its stream
 * through ReadAllBytes.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.IO.Compression;

namespace Globalspace
{
    public partial class Soft_Global
    {
        public static string Soft_DBConn = ""; //本地数据库连接串,主程序由 GetDBConn 设置
        

        public static string Soft_OrigVer = ""; //软件原始版本号
        /// <summary>
        /// Filled from the service reply during the version check, compared with Soft_OrigVer to
        /// decide whether to download, and passed to Main.exe after updating.
        /// </summary>
        public static string Soft_Now_Ver; //软件最新版本号
        /// <summary>
        /// Total byte size of the new build, split into 1 MiB parts for download and used as the
        /// denominator of the progress percentage.
        /// </summary>
        public static long Soft_Now_Size; //新版本文件大小
        public static string Soft_Now_Path; //新版本文件路径
        public static string Soft_Broad_Url = ""; //广播URL
        public static string Soft_EncKey = ""; //软件密钥


        public static bool User_Login = false;  //用户登录状态:已登录/未登录
        public static long User_uid; //已登录客户端ID
        public static string User_Name = "User_name";  //用户名称
        public static long User_Files = 123;    //已登录状态:文件数量统计
        public static long User_Space = 1000000000; //已登录状态:空间大小统计
        public static long User_Max_Space = 5000000000; //已登录状态:空间大小统计
        public static long User_Max_file = 1000000000; //已登录状态:文件大小统计

        public static string User_UnAllow_Ext = ".ASP|.ASPX"; //屏蔽的文件扩展名列表
        public static string User_BLSvr; //已登录状态:备份服务器IP地址,远程文件操作记录

        //函数:字符串反转
        public static string Reverse(string original)
        {
            char[] ary = original.ToCharArray();
            Array.Reverse(ary);
            return new string(ary);
        }

        //函数:字符串MD5加密
        public static string GetMD5(string str)
        {
            // Encoding.Default is the system ANSI code page on .NET Framework, so non-ASCII input
            // can hash differently on machines with different code pages.
            byte[] ary = System.Text.Encoding.Default.GetBytes(str);
            ary = new MD5CryptoServiceProvider().ComputeHash(ary);
            string strRet = "";
            for (int i = 0; i < ary.Length; i++)
                strRet += ary[i].ToString("x").PadLeft(2, '0');
            return strRet;
        }

        //函数:字符串加密码
        public static string GetEncCode(string Key1, string Key2, string Key3)
        {
            string rtnStr;
            // For example, the keys "A", "xyz" and "B" give "AzyxB", whose MD5 is returned in
            // uppercase hex.
            string w_str1 = Key1 + Reverse(Key2) + Key3;
            rtnStr = GetMD5(w_str1).ToUpper();
            return rtnStr;
        }

        //函数:获取文件ID
        public static string GetFileID(string userid, string file_dir, string filename)
        {
            string rtnStr;
            string w_str1 = Soft_Global.GetMD5(userid).ToUpper();
            string w_str2 = userid + Reverse(file_dir) + filename;
            w_str2 = Soft_Global.GetMD5(w_str2).ToUpper();
            // The ID is 64 hex characters: the first 32 depend only on the user, and the last 32
            // on the user, the reversed directory and the file name together.
            rtnStr = w_str1 + w_str2;
            return rtnStr;
        }

        //文件压缩函数
        public static byte[] Compress( byte[] uncompressedBuffer ) 
        {
            using( MemoryStream compressedDataStream = new MemoryStream() ) 
            {
                // leaveOpen is true so the MemoryStream survives disposing the GZip stream. That
                // disposal writes the final block and footer, which is why ToArray runs after the
                // inner using.
                using(GZipStream compressedStream = new GZipStream( compressedDataStream,CompressionMode.Compress,true)) 
                {
                    compressedStream.Write( uncompressedBuffer,0,uncompressedBuffer.Length );
                }
                byte[] compressedBuffer = compressedDataStream.ToArray();
                return compressedBuffer;
            }
        }

        //文件解压函数
        public static byte[] Decompress( byte[] compressedBuffer )
        {
            using(GZipStream compressedStream = new GZipStream( new MemoryStream( compressedBuffer ),CompressionMode.Decompress ) )
            {
                byte[] uncompressedBuffer = ReadAllBytes( compressedStream );
                return uncompressedBuffer;
            }
        }

        //类型转换函数
        public static byte[] ReadAllBytes( Stream stream )
        {
            byte[] buffer = new byte[4096];
            using( MemoryStream ms = new MemoryStream() )
            {
                int read = 0;
                do
                {
                    // Read returns 0 only at the end of the stream, which ends the loop; shorter
                    // reads are copied as they come.
                    read = stream.Read( buffer,0,buffer.Length );
                    if (read > 0)
                    {
                        ms.Write( buffer, 0, read );
                    }
                }while( read > 0 );
                return ms.ToArray();
            }
        }
    }
}

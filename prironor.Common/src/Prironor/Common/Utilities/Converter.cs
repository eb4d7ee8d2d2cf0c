/*
 * Converts between a struct and its marshalled byte layout through a temporary unmanaged buffer of
 * Marshal.SizeOf bytes. The buffer is freed in finally whether or not the copy succeeds.
 */
using System;
using System.Runtime.InteropServices;

namespace Prironor.Common.Utilities
{
    /// <summary>
    /// 转换器
    /// </summary>
    public class Converter
    {
        /// <summary>
        /// 结构体转化为byte 数组
        /// </summary>
        /// <param name="structure"></param>
        /// <returns></returns>
        public static byte[] StructToBytes(object structure)
        {
            int length = Marshal.SizeOf(structure);
            IntPtr ptr = Marshal.AllocHGlobal(length);
            try
            {
                // fDeleteOld is false because the buffer was just allocated and holds no earlier
                // structure to release.
                Marshal.StructureToPtr(structure, ptr, false);
                byte[] bytes = new byte[length];
                Marshal.Copy(ptr, bytes, 0, length);
                return bytes;
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// byte 数组转制定的结构体
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="strcutType"></param>
        /// <returns></returns>
        public static object BytesToStruct(byte[] bytes, Type strcutType)
        {
            int length = Marshal.SizeOf(strcutType);
            IntPtr ptr = Marshal.AllocHGlobal(length);
            try
            {
                // Exactly SizeOf(strcutType) bytes are copied from the start of the array. A
                // shorter array makes Marshal.Copy throw, and any bytes beyond that size are
                // ignored.
                Marshal.Copy(bytes, 0, ptr, length);
                return Marshal.PtrToStructure(ptr, strcutType);
            }
            finally
            {
                Marshal.FreeHGlobal(ptr);
            }
        }
    }

}

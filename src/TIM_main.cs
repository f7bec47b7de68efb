/*
 * Declares two value types with marshaling attributes that give each a fixed, inline native
 * layout: one holds an index, two 256-character text fields, a six-byte array and a flag; the
 * other holds fixed-width text fields, a counter and a six-byte array.
 */
using System.Windows.Forms;
using System.Net.Http;
using Microsoft.VisualBasic;
using System.ServiceProcess;
using System.Runtime.InteropServices;


namespace WindowsFormsApp1
{
    /// <summary>
    /// With no StructLayout given, the struct defaults to sequential layout, so reordering fields
    /// changes the native layout.
    /// </summary>
    public struct Iface_stru
    {
        public int Iface_idx;


        /// <summary>
        /// ByValTStr embeds a fixed 256-character buffer, and longer strings are cut short when
        /// marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Iface_description;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string Iface_IP;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Iface_MAC;

        public int Iface_loopback_flag;

    }

    public struct Node_stru
    {
        public int Node_idx;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string MAC_Str;


        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string IP_Str;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Model_Str;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string FW_Str;

        /// <summary>
        /// SizeConst 4 counts the terminating null, so at most three characters survive marshaling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string CPU_Str;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string MEM_Str;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public string PPS_Str;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string UP_Str;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 130)]
        public string NOTES_Str;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string Last_Upd_Str;

        public int Lost_Update_Count;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public byte[] Node_MAC;

    }

}

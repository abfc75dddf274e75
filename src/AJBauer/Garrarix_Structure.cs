/*
 * Fixed-layout records for block exchanges with a RAID controller, read or written through interop
 * marshalling. The three record structs share an 80-byte preamble: head signature, reserved chars,
 * a status byte, then header, type and command arrays. They end with a 16-char tail signature and
 * differ only in the payload between. With chars marshalled as single bytes (the default ANSI
 * setting), each record is exactly 512 bytes.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace AJBauer
{
    /// <summary>
    /// Counting chars as one byte, the layout is the 80-byte preamble, a 4-byte CRC at offset 80,
    /// 128 reserved chars, a 284-char acknowledgement area and the tail, 512 in all. Each array
    /// must have its SizeConst length when marshalled to unmanaged memory, or the marshaller
    /// throws.
    /// </summary>
    public struct VALROREX_5S_IDENTIFY
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] g_HeadSignature;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] g_Reserved_1;

        /// <summary>
        /// Sits at offset 48, after 16 signature and 32 reserved chars; the 15 reserved chars after
        /// it bring the preamble to 64 before g_Header.
        /// </summary>
        public Byte g_Status;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] g_Reserved_2;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] g_Header;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] g_Type;//RECORD

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] g_Command;//READ/WRITE

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] g_CRC;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public char[] g_Reserved_3;

        //ACK
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 284)]
        public char[] g_AckBuffer;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] g_TailSignature;
    };



    /// <summary>
    /// Same preamble but no CRC; the payload starts at 80 and still ends at 512: 80 + 7 single
    /// bytes + 3 + 2 + 4×8 + 3×40 + 252 + 16.
    /// </summary>
    public struct VALROREX_5S_RAID_STATUS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] g_HeadSignature;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] g_Reserved_1;

        public Byte g_Status;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] g_Reserved_2;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] g_Header;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] g_Type;//RECORD

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] g_Command;//READ/WRITE



        public Byte g_Mode;


        public Byte g_Disks;
        public Byte g_Volumes;
        public Byte g_VHDD_Reason;
        public Byte g_Volume0_Status;
        public Byte g_Volume0_Mode;
        public Byte g_Volume0_Stripe_Size;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Byte[] g_Volume0_Reserved;



        /// <summary>
        /// Volume 0's named fields add up to 1+1+1+3+2+8+8+8+8 = 40 bytes, the width of each
        /// g_VolumeN_Status block below. These stay raw bytes, so no byte order is applied here.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Byte[] g_Volume0_BytesPerBlock;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] g_Volume0_Total_Blocks;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] g_Volume0_Start_LBA;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] g_Volume0_End_LBA;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] g_Volume0_Tag_LBA;


        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public Byte[] g_Volume1_Status;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public Byte[] g_Volume2_Status;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public Byte[] g_Volume3_Status;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 252)]
        public char[] g_Reserved_5;





        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] g_TailSignature;
    };







    /// <summary>
    /// Here a 128-byte g_data fills offsets 80 to 207 and the CRC follows at 208, whereas
    /// VALROREX_5S_IDENTIFY has its CRC at 80.
    /// </summary>
    public struct VALROREX_5S_set_data_info
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] g_HeadSignature;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public char[] g_Reserved_1;

        public Byte g_Status;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] g_Reserved_2;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] g_Header;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] g_Type;//RECORD

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] g_Command;//READ/WRITE



        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public Byte[] g_data;



        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] g_CRC;

        //ACK
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 284)]
        public char[] g_AckBuffer;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] g_TailSignature;
    };


    /// <summary>
    /// Values are explicit and not consecutive (5 and 7 skipped, ReScan 99), so stored or cast
    /// integers depend on these exact numbers, not declaration order.
    /// </summary>
    enum StateMachine
    {
        Inital = 0,
        Idle = 1,
        FirstOrder = 2,
        NormalCommand = 3,
        NormalReceive = 4,
        SATAmode = 6,
        Compare = 8,
        Manual = 9,
        Reconnect = 10,
        ReScan = 99

    }

}

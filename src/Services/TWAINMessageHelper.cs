/*
 * Sends commands and scan settings to another program's window, which it finds by title, as
 * WM_COPYDATA messages. Each send method marshals a struct into unmanaged memory, points a
 * CopyDataStruc tagged 0x3EA at it, sends synchronously and then frees the memory. A false result
 * means no window had that title.
 */
using System;
using System.Runtime.InteropServices;

namespace SyteVia.Services
{
    public class TWAINMessageHelper
    {    
        /// <summary>
        /// Standard Win32 message numbers in decimal; the send methods below use only WM_COPYDATA.
        /// </summary>
        public const int WM_GETTEXT = 13;
        public const int WM_SETTEXT = 12;
        public const int WM_SIZEING = 532;
        public const int WM_COPYDATA = 74;
        public const int WM_LBUTTONDBLCLK = 515;
        /// <summary>
        /// Command numbers written into the message's nCmd field; per the send method's own comment
        /// they must match the receiving program's definitions.
        /// </summary>
        public const int CMD_SUCCEEDOPEN = 201;
        public const int CMD_GETCONNECTSTATE = 202;
        public const int CMD_SCANNERCONNECTSTATE = 203;
        public const int CMD_SHOWMODE = 204;
        public const int CMD_GETTWAINCFG = 205;
        public const int CMD_STARTSCAN = 206;
        public const int CMD_SCANNINGSTATE = 207;
        public const int CMD_IMAGEPATH = 208;
        public const int CMD_BEGINTRANSFER = 209;
        public const int CMD_TRANSFERPROGRESS = 210;
        public const int CMD_TRANSFERFINISH = 211;
        public const int CMD_CLOSE = 212;
      

        /// <summary>
        /// With a null class name, FindWindow matches a top-level window by its exact title alone
        /// and returns IntPtr.Zero when none exists.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        /// <summary>
        /// lP is passed by reference, so the CopyDataStruc is marshalled and its address is sent as
        /// the message's lParam.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr wnd, int msg, IntPtr wP, ref CopyDataStruc lP);

        [DllImport("User32.dll", EntryPoint = "PostMessage")]
        public static extern int PostMessage(IntPtr wnd, int msg, IntPtr wP, IntPtr lP);

        /// <summary>
        /// 发送命令消息
        /// </summary>
        /// <param name="wWindowName">标题</param>
        /// <param name="nCmd">命令编号同HMX_Message.h中定义的相同</param>
        /// <param name="sParameter">命令参数</param>
        /// <returns>是否发送成功
        /// 返回值为true表示成功，返回值为false表示窗口不存在</returns>
        public static bool SendTWAINCtrlMsg(string wWindowName,int nCmd,string sParameter)
        {
            //取得窗口句柄
	        IntPtr wndHandle=FindWindow(null,wWindowName);


            //判断窗口是否存在
	        if(wndHandle==IntPtr.Zero)
	        {
		        //窗口不存在
		        return false;
	        }

            //发送的消息结构体
	        HMX_TWAINDS_MESSAGE ctrlMsg=new HMX_TWAINDS_MESSAGE();
	        ctrlMsg.nCmd=nCmd;
	        ctrlMsg.szParameter=sParameter;

            //非托管内存
	        IntPtr intptrMsgInfo=System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(ctrlMsg));
            //结构体转换成
	        System.Runtime.InteropServices.Marshal.StructureToPtr(ctrlMsg, intptrMsgInfo, false);



            //复制内存结构
	        CopyDataStruc cdata=new CopyDataStruc();
            //自定义编号为识义,当成我们的特征码,用于消息判断
	        cdata.dwData=0x3EA;
            //发送结果大小
	        cdata.cbData=(UInt32)System.Runtime.InteropServices.Marshal.SizeOf(ctrlMsg);
            //内存结构指针赋值相当与结构体中的一个变量
	        cdata.lpData=intptrMsgInfo;
            //发送消息,附加发的数据是cdata这个结构
	        SendMessage(wndHandle, TWAINMessageHelper.WM_COPYDATA, IntPtr.Zero, ref cdata);

	        //释放申请的内存
	        System.Runtime.InteropServices.Marshal.FreeHGlobal(intptrMsgInfo);

	        return true;
        }

        /// <summary>
        /// 给扫描程序发通知
        /// </summary>
        /// <param name="wWindowName">窗口名称</param>
        /// <param name="TWAINParameter">TWAIN扫描信息</param>
        public static bool SendTWAINCFGMsg(string wWindowName,TWAIN_SUPPPRTED_PARAMETER TWAINParameter)
        {
	        IntPtr wndHandle=FindWindow(null,wWindowName);
	        if(wndHandle==IntPtr.Zero)
	        {
		        //窗口不存在
		        return false;
	        }

	        // The struct is marshalled into a fresh unmanaged block of exactly its marshalled
	        // size; fDeleteOld is false because the block held no earlier struct to release.
	        IntPtr intptrMsgInfo=System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(TWAINParameter));
	        System.Runtime.InteropServices.Marshal.StructureToPtr(TWAINParameter, intptrMsgInfo, false);
	        
	        CopyDataStruc cdata=new CopyDataStruc();
	        // Same tag as in SendTWAINCtrlMsg, so both message kinds reach the receiver under one
	        // dwData value.
	        cdata.dwData=0x3EA;
	        cdata.cbData=(UInt32)System.Runtime.InteropServices.Marshal.SizeOf(TWAINParameter);
	        cdata.lpData=intptrMsgInfo;
	        // SendMessage returns only after the target window has handled WM_COPYDATA, which is
	        // why the block can be freed right after; its return value is discarded.
	        SendMessage(wndHandle, TWAINMessageHelper.WM_COPYDATA, IntPtr.Zero, ref cdata);

	        //释放申请的内存
	        System.Runtime.InteropServices.Marshal.FreeHGlobal(intptrMsgInfo);

	        // true means only that a window with that title was found, not that the receiver
	        // accepted the settings.
	        return true;
        }

    }
}

/*
 * Intercepts WM_COPYDATA window messages in DefWndProc, wraps each one in ReceiveMessageEventArgs
 * and hands it to the ReceiveMessage subscribers. The handler's integer return becomes the message
 * result seen by the sender. Other messages go to the default handling, and any exception is
 * logged and answered with 2.
 */
using System;
using System.Windows.Forms;
using LCT.Service.MessageCommonXcenter.Model;
using Nova.LCT.GigabitSystem.Log;

namespace LCT.Service.MessageCommonXcenter
{
    /// <summary>
    /// 通信中转窗体对象
    /// </summary>
    public partial class XcenterMessageReceiveForm : Form
    {
        /// <summary>
        /// WM_COPYDATA 消息类型
        /// </summary>
        private const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// 处理异常时的返回值
        /// </summary>
        private const int ResultError = 2;

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public XcenterMessageReceiveForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 事件

        /// <summary>
        /// 接收消息委托
        /// </summary>
        public event ReceiveMessageDelegate ReceiveMessage;

        /// <summary>
        /// 处理响应消息
        /// </summary>
        private int OnReceiveMessage(object sender, ReceiveMessageEventArgs e)
        {
            // With no subscriber the message is answered with 0; with several subscribers, the
            // multicast call returns the last handler's value.
            if (ReceiveMessage != null)
            {
                return ReceiveMessage(sender, e);
            }
            return 0;
        }

        #endregion

        #region 消息重载
        /// <summary>
        /// 消息重载
        /// </summary>
        protected override void DefWndProc(ref Message m)
        {
            try
            {
                switch (m.Msg)
                {
                    case WM_COPYDATA:
                        SystemLogCtrl.Info(string.Format("WIN消息处理:窗体【{0}】；消息类型【{1}】；", m.HWnd, m.Msg));
                        // The handler's return value, for example 1, becomes m.Result, which the
                        // sending window receives as its reply.
                        m.Result = (IntPtr)OnReceiveMessage(this, new ReceiveMessageEventArgs(ref m));
                        SystemLogCtrl.Info(string.Format("WIN消息处理:窗体【{0}】；消息类型【{1}】；返回【{2}】", m.HWnd, m.Msg, m.Result));
                        break;
                    default:
                        base.DefWndProc(ref m);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is caught here rather than rethrown out of the window procedure.
                m.Result = (IntPtr)ResultError;
                SystemLogCtrl.Error(string.Format("WIN消息处理异常:窗体【{0}】；消息类型【{1}】；返回【{2}】{3}；", m.HWnd, m.Msg, m.Result, ex.Message));
            }
        }
       
        #endregion



    }
}

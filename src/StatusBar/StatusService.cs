/*
 * Drives the main form's status bar. Init shows the time and the Caps Lock and Insert states, then
 * a one-second timer keeps them current. The other methods set the user and message panels and run
 * a progress sequence: ProgressBeginTask sets the busy cursor, message and bar range; callers
 * advance the bar through ProgressValue; ProgressEndTask empties the bar and restores the cursor.
 * Every member writes straight to controls on MainForm.Instance, so that form must exist before
 * any call.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Timers;
using System.Threading;


namespace TORRORIX.Base.StatusBar
{	
    /// <summary>
    /// StatusService 的摘要说明。
    /// </summary>
    public static class StatusService
	{
        /// <summary>
        /// Each Init call adds one more Elapsed handler to this shared timer, so a second call
        /// makes every tick refresh twice.
        /// </summary>
        private static System.Timers.Timer timer = new System.Timers.Timer();
		/// <summary>
		/// Win32 GetKeyState; the code below treats any nonzero result for a key as its "on" state.
		/// </summary>
		[DllImport("user32",EntryPoint="GetKeyState", ExactSpelling=true, CharSet=CharSet.Ansi, SetLastError=true)]
		public static extern int GetKeyState(int nVirtKey);

		public static void Init()
		{
            // 初始化状态栏		
            MainForm.Instance.statusDateTime.Text = DateTime.Now.ToString();
            // Fills the lock panels at once so they are not blank for the first second before the
            // timer fires.
            GetKeyboardStatus();

            // The Elapsed handler runs every 1000 ms on the UI thread, through the main form as
            // SynchronizingObject.
            timer.SynchronizingObject = MainForm.Instance;
            timer.Interval = 1000; //设置计时器事件间隔执行时间
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            timer.Start(); //启动定时器
		}

        private static void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            MainForm.Instance.statusDateTime.Text = DateTime.Now.ToString();
            GetKeyboardStatus();
        }

		private static void GetKeyboardStatus()
		{
			// 显示键盘锁的状态
			string sStatus;
			if ( 0 == GetKeyState( (int)Keys.CapsLock ) )
                sStatus = "小写";
			else
                sStatus = "大写";

			MainForm.Instance.statusCapsLock.Text = sStatus;
			
			if ( 0 == GetKeyState( (int)Keys.Insert ) )
                sStatus = "插入";
			else
                sStatus = "改写";

			MainForm.Instance.statusInsert.Text = sStatus;
		}

		/// <summary>
		/// 设置用户信息的栏目内容
		/// </summary>
		/// <param name="strMsg"></param>
		public static void SeUserNO(string strMsg)
		{
            MainForm.Instance.statusUserNO.Text = strMsg;
			// DoEvents lets the form repaint the new text before the caller's long work continues
			// on the UI thread.
			Application.DoEvents();
		}
	
		/// <summary>
		/// 设置状态栏信息的栏目内容
		/// </summary>
		/// <param name="strMsg"></param>
		public static void SetMsg(string strMsg)
		{
            MainForm.Instance.statusMsg.Text = strMsg;
			Application.DoEvents();
		}
		
		/// <summary>
		/// 长时间操作开始前操作
		/// 1.设定状态栏信息的栏目内容
        /// 2.开启进度条显示
		/// 3.显示沙漏
		/// </summary>
		/// <param name="strMsg">状态栏信息</param>
		/// <param name="iWorkStepCount">工作步骤</param>
		public static void ProgressBeginTask(string strMsg, int iWorkStepCount)
		{
            TORRORIX.Base.Cursor.CursorService.Busy();
			MainForm.Instance.statusMsg.Text = strMsg;

            // 进度条
			MainForm.Instance.statusProgress.Maximum = iWorkStepCount;
            // With Minimum 0 and Step 1, a task of 6 steps shows half full when ProgressValue is
            // 3.
            MainForm.Instance.statusProgress.Minimum = 0;
            MainForm.Instance.statusProgress.Step = 1;
			Application.DoEvents();
		}

		/// <summary>
		/// 进度
		/// </summary>
		public static int ProgressValue
		{
			get
			{
                return MainForm.Instance.statusProgress.Value;
			}
			set 
			{
                // There is no range check here, so callers keep the value between 0 and the step
                // count given to ProgressBeginTask.
                MainForm.Instance.statusProgress.Value = value;
			}
		}

		/// <summary>
		/// 长时间操作完成后操作
		/// 1.设定状态栏信息的栏目内容
		/// 2.关闭进度条显示
		/// 3.平常指针
		/// </summary>
		/// <param name="strMsg"></param>
		public static void ProgressEndTask(string strMsg)
		{
            MainForm.Instance.statusMsg.Text = strMsg;
            // Maximum is left unchanged until the next ProgressBeginTask; only the fill is reset.
            MainForm.Instance.statusProgress.Value = 0;
			TORRORIX.Base.Cursor.CursorService.Default();
			Application.DoEvents();
		}
	}
}

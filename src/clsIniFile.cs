/*
 * Loads and saves the program's settings as Windows profile-style key=value text through the
 * kernel32 GetPrivateProfileString and WritePrivateProfileString calls. The "System" section,
 * holding output paths, analysis and graph settings and the password key, lives in a fixed
 * GaussianFWHMFit.ini under the user's roaming folder. The "Parameters" section of default values
 * lives in whatever file the static INIFILE_NAME currently names. Set_IniFile should therefore run
 * before Read_IniParameters_Key or Write_IniParameters_Key when a file other than the startup
 * default.par is wanted. Every public read and write returns 0 on success, or -1 after showing a
 * message box, and passes values as strings that callers parse themselves.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.IO;

namespace GaussianFWHMFit
{
	/// <summary>
	/// Static-only helper: it holds no instance state, and the only mutable shared state is
	/// INIFILE_NAME, which all parameter reads and writes use.
	/// </summary>
	class clsIniFile
	{
		//プロパティ
		//取得した引数の文字列の大きさ
		private const int BUFF_LEN = 256;

		/// <summary>
		/// Key names for the "System" section of the roaming-user GaussianFWHMFit.ini.
		/// Read_IniSystem_Key and Write_IniSystem_Key must use the same constants, or a saved value
		/// will never be read back.
		/// </summary>
		private const string DESEC_SDF ="System";
		private const string DESEC_KEY_PASSWD ="PasswdKey";
		private const string DESEC_KEY_DATA_SAVE_PATH ="DATA_SAVE_PATH";
		private const string DESEC_KEY_GRAPH_IMAGEFILE ="GRAPH_IMAGEFILE";
		private const string DESEC_KEY_OUTPUT_CSVEFILE ="OUTPUT_CSVEFILE";
		private const string DESEC_KEY_PARAM_FILE_PATH ="DEFPARAM_FILE_PATH";
		private const string DESEC_KEY_ANALIZE_TYPE ="ANALIZE_TYPE";
		private const string DESEC_KEY_GRAPH_OUT1_FLAG ="GRAPH_OUT1_FLAG";
		private const string DESEC_KEY_GRAPH_OUT2_FLAG ="GRAPH_OUT2_FLAG";
		private const string DESEC_KEY_GRAPH_OUT3_FLAG ="GRAPH_OUT3_FLAG";
		private const string DESEC_KEY_GRAPH_X_TITLE ="GRAPH_X_TITLE";
		private const string DESEC_KEY_GRAPH_Y_TITLE ="GRAPH_Y_TITLE";

		/// <summary>
		/// Section and key names for the parameter file that INIFILE_NAME points to. They are used
		/// only by Read_IniParameters_Key and Write_IniParameters_Key.
		/// </summary>
		private const string DESEC_PARAM ="Parameters";
		private const string DESEC_DEF_DS_POINTS  = "DS_POINTS";
		private const string DESEC_DEF_DW_POINTS  = "DW_POINTS";
		private const string DESEC_DEF_DA_POINTS  = "DA_POINTS";
		private const string DESEC_DEF_BG_POINTS  = "BG_POINTS";
		private const string DESEC_DEF_RANGE_POINTS = "RANGE_POINTS";
		private const string DESEC_DEF_DS		  = "DS";
		private const string DESEC_DEF_DW		  = "DW";
		private const string DESEC_DEF_DA		  = "DA";
		private const string DESEC_DEF_BG		  = "BG";
		private const string DESEC_DEF_RANGE	  = "RANGE";
		private const string DESEC_DEF_COMMENT	  = "COMMENT";
		private const string DESEC_DEF_GAUSSIAN_TYPE = "GAUSSIAN_TYPE";
		private const string DESEC_DEF_DS_TYPE	  = "DS_TYPE";
		private const string DESEC_DEF_DW_TYPE	  = "DW_TYPE";
		private const string DESEC_DEF_DA_TYPE	  = "DA_TYPE";
		private const string DESEC_DEF_BG_TYPE	  = "BG_TYPE";
		private const string DESEC_DEF_RANGE_TYPE = "RANGE_TYPE";

		//APIをDLLImportする
		[DllImport("kernel32.dll")]
		private static extern uint GetPrivateProfileString(
			string lpApplicationName,	// セクション名
			string lpKeyName,			// キー名
			string lpDefault,			// 初期値（キーが存在しない時、設定される値）
			StringBuilder StringBuilder,// 取得した文字列の格納先
			uint nSize,					// 取得する最大の文字列（文字列の大きさ）
			string lpFileName);			// iniファイルのパス＋ファイル名

		/// <summary>
		/// WritePrivateProfileString returns nonzero on success and zero on failure, and it reports
		/// failure through that value rather than by throwing. No CharSet is given, so the strings
		/// are marshalled as ANSI.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern uint WritePrivateProfileString(
			string lpApplicationName,	// セクション名
			string lpEntryName,			// キー名
			string lpEntryString,		// 設定するキーの値
			string lpFileName);			// iniファイルのパス＋ファイル名

		//スタート時のディレクトリパス = .EXEのあるローカルパス
				public static string INIFILE_NAME = Common.Get_AppPath() + "\\Parameters\\default.par";
				//ini file setting function
				public static void Set_IniFile(string INIPath)
				{
					// Replaces the target file for every later parameter read and write. Calls
					// already finished are not affected, and the path is stored without any check
					// that it exists.
					INIFILE_NAME = INIPath;
				}

		/// <summary>
		/// To Read and Write .ini file parameters
		/// </summary>
		public static int Read_IniPassword_Key(ref string aPasswd)
		{
			// LINE receives the number of characters copied. The value itself is taken from
			// appBuffer, so LINE is only kept and not used further.
			uint LINE;						//文字数
			StringBuilder appBuffer = null;//文字列格納バッファ
			// Result code: it stays 0 unless the catch block runs, and then it becomes -1.
			int errset = 0;
			//See user area 20110516
			string Parameters_Filename = Common.GetRoamingUserPath() + "\\GaussianFWHMFit\\GaussianFWHMFit.ini";

			//変数初期化
			aPasswd = "";
          
			// The password is set to "" before this block, so a caller that gets -1 back still
			// holds an empty string rather than its old value.
			try
			{
				string stbuf = "";
		           
				// password //**********************************************************************
				appBuffer = new StringBuilder(BUFF_LEN);
				// nSize is the buffer capacity of 256, so at most 255 characters plus a
				// terminating null are copied, and longer values come back truncated. If the key
				// or the file is missing, the API copies the default "" instead.
				LINE = GetPrivateProfileString(DESEC_SDF,DESEC_KEY_PASSWD, "",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),Parameters_Filename);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				// Turning nulls into spaces and then trimming removes leftover terminators and
				// padding. For example, a stored "  secret  " ends up as "secret".
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aPasswd = stbuf.Trim();			// スペースをカットする	 
                
			}
			catch(Exception ex)
			{
				string err = ex.Message;
				errset = -1;
				// The exception text is dropped, so the caller sees only -1 and the user sees the
				// fixed read-error message.
				System.Windows.Forms.MessageBox.Show("File error '-290':"+ Environment.NewLine + "It failed in reading .ini file.","File read error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation );
			}
			return errset;
		}

		/// <summary>
		/// Stores the trimmed password under the System section's PasswdKey in the roaming-user
		/// ini, creating its folder first if needed.
		/// </summary>
		public static int Write_IniPassword_Key(string aPasswd)
		{
			uint LINE;						//書込み結果
			int errset = 0;
			//See user area 20110516
			string Parameters_Filename = Common.GetRoamingUserPath() + "\\GaussianFWHMFit\\GaussianFWHMFit.ini";
			
			//See user area Create directory
			if (Directory.Exists(Common.Get_Directory_Name(Parameters_Filename)) == false)
			{
				// The folder is created outside the try block, so an exception here reaches the
				// caller directly instead of giving -1 and a message box.
				Directory.CreateDirectory(Common.Get_Directory_Name(Parameters_Filename));
			}
			
			try
			{
				// A null aPasswd throws at Trim and ends in the catch with -1. An empty string
				// writes "PasswdKey=" rather than deleting the key, and a later read then returns
				// "" because the key exists.
				LINE = WritePrivateProfileString(DESEC_SDF,DESEC_KEY_PASSWD,aPasswd.Trim(),Parameters_Filename);
			}
			catch(Exception ex)
			{
				string err = ex.Message;
				errset = -1;
				System.Windows.Forms.MessageBox.Show("File error '-291':"+ Environment.NewLine + "It failed in writing .ini file.","File write error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation );
			}

			return errset;
		}
		/// <summary>
		/// Fills ten ref strings from the System section, one GetPrivateProfileString call per key,
		/// each with a fresh 256-character buffer and the same null-to-space and Trim clean-up.
		/// </summary>
		public static int Read_IniSystem_Key(
			ref string aDataSavePath ,ref string aGraphImageFile ,ref string aOutputCsvFile ,ref string aParamFilePath ,ref string aAnalizeType ,
			ref string aGraphOut1Flag ,ref string aGraphOut2Flag ,ref string aGraphOut3Flag ,ref string aGraphXTitle ,ref string aGraphYTitle)
		{
			uint LINE;						//文字数
			StringBuilder appBuffer = null;//文字列格納バッファ
			int errset = 0;
			//See user area 20110516
			string Parameters_Filename = Common.GetRoamingUserPath() + "\\GaussianFWHMFit\\GaussianFWHMFit.ini";
			
			// The ref parameters are not reset beforehand. If an exception occurs partway through,
			// keys read before it hold file values and the rest keep whatever the caller passed
			// in.
			try
			{
				string stbuf = "";
		           
				// SDF_FOLDER //**********************************************************************
				appBuffer = new StringBuilder(BUFF_LEN);
				// The four path and file keys default to "", so a missing key yields an empty
				// string, which the caller has to treat as "not set".
				LINE = GetPrivateProfileString(DESEC_SDF,DESEC_KEY_DATA_SAVE_PATH, "",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),Parameters_Filename);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aDataSavePath = stbuf.Trim();			// スペースをカットする	 
                
				// GRAPH_IMAGEFILE //*****************************************************************
				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_SDF,DESEC_KEY_GRAPH_IMAGEFILE, "",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),Parameters_Filename);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aGraphImageFile = stbuf.Trim();			// スペースをカットする	 
                
				// OUTPUT_CSVEFILE //*****************************************************************
				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_SDF,DESEC_KEY_OUTPUT_CSVEFILE, "",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),Parameters_Filename);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aOutputCsvFile = stbuf.Trim();			// スペースをカットする	 
                
				// DEFPARAM_FOLDER //*****************************************************************
				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_SDF,DESEC_KEY_PARAM_FILE_PATH, "",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),Parameters_Filename);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aParamFilePath = stbuf.Trim();			// スペースをカットする	 

				// ANALIZE_TYPE //********************************************************************
				appBuffer = new StringBuilder(BUFF_LEN);
				// A missing ANALIZE_TYPE yields "0". A key that is present but empty still yields
				// "", because the default applies only when the key is absent.
				LINE = GetPrivateProfileString(DESEC_SDF,DESEC_KEY_ANALIZE_TYPE, "0",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),Parameters_Filename);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	

				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aAnalizeType = stbuf.Trim();			// スペースをカットする	 
                
				// GRAPH_OUT1_FLAG //*****************************************************************
				appBuffer = new StringBuilder(BUFF_LEN);
				// Graph output flags default to "1", "1" and "0" for OUT1, OUT2 and OUT3 when
				// their keys are absent.
				LINE = GetPrivateProfileString(DESEC_SDF,DESEC_KEY_GRAPH_OUT1_FLAG, "1",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),Parameters_Filename);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aGraphOut1Flag = stbuf.Trim();			// スペースをカットする	 
                
				// GRAPH_OUT2_FLAG //*****************************************************************
				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_SDF,DESEC_KEY_GRAPH_OUT2_FLAG, "1",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),Parameters_Filename);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aGraphOut2Flag = stbuf.Trim();			// スペースをカットする	 

				// GRAPH_OUT3_FLAG //*****************************************************************
				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_SDF,DESEC_KEY_GRAPH_OUT3_FLAG, "0",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),Parameters_Filename);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aGraphOut3Flag = stbuf.Trim();			// スペースをカットする	 
                
				// GRAPH_X_TITLE //*******************************************************************
				appBuffer = new StringBuilder(BUFF_LEN);
				// Axis titles default to "". Like the other values, they are trimmed, so leading
				// or trailing spaces in a saved title are lost on reading.
				LINE = GetPrivateProfileString(DESEC_SDF,DESEC_KEY_GRAPH_X_TITLE, "",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),Parameters_Filename);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aGraphXTitle = stbuf.Trim();			// スペースをカットする	 

				// GRAPH_Y_TITLE //*******************************************************************
				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_SDF,DESEC_KEY_GRAPH_Y_TITLE, "",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),Parameters_Filename);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aGraphYTitle = stbuf.Trim();			// スペースをカットする	 
                
			}
			catch(Exception)
			{
				// Any exception lands here; GetPrivateProfileString itself reports problems only
				// by returning the default.
				errset = -1;
				System.Windows.Forms.MessageBox.Show("File error '-290':"+ Environment.NewLine + "It failed in reading .ini file.","File read error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation );
			}
			return errset;
		}

		/// <summary>
		/// Writes the ten System values in the same key order that Read_IniSystem_Key reads them,
		/// trimming each one, into the roaming-user ini after making sure its folder exists.
		/// </summary>
		public static int Write_IniSystem_Key(
			string aDataSavePath ,string aGraphImageFile ,string aOutputCsvFile ,string aParamFilePath ,string aAnalizeType ,
			string aGraphOut1Flag ,string aGraphOut2Flag ,string aGraphOut3Flag ,string aGraphXTitle ,string aGraphYTitle)
		{
			uint LINE;						//書込み結果
			int errset = 0;
			//See user area 20110516
			string Parameters_Filename = Common.GetRoamingUserPath() + "\\GaussianFWHMFit\\GaussianFWHMFit.ini";
			
			//See user area Create directory
			if (Directory.Exists(Common.Get_Directory_Name(Parameters_Filename)) == false)
			{
				// Same as in the password write: an exception from creating the folder escapes
				// this method.
				Directory.CreateDirectory(Common.Get_Directory_Name(Parameters_Filename));
			}
			
			try
			{
				// Each result is stored in LINE but not checked, so one failed key does not stop
				// the following writes. A null argument throws at Trim, skips all later keys and
				// returns -1, while keys already written stay in the file.
				LINE = WritePrivateProfileString(DESEC_SDF,DESEC_KEY_DATA_SAVE_PATH,aDataSavePath.Trim(),Parameters_Filename);
				LINE = WritePrivateProfileString(DESEC_SDF,DESEC_KEY_GRAPH_IMAGEFILE,aGraphImageFile.Trim(),Parameters_Filename);
				LINE = WritePrivateProfileString(DESEC_SDF,DESEC_KEY_OUTPUT_CSVEFILE,aOutputCsvFile.Trim(),Parameters_Filename);
				LINE = WritePrivateProfileString(DESEC_SDF,DESEC_KEY_PARAM_FILE_PATH,aParamFilePath.Trim(),Parameters_Filename);
				LINE = WritePrivateProfileString(DESEC_SDF,DESEC_KEY_ANALIZE_TYPE,aAnalizeType.Trim(),Parameters_Filename);
				LINE = WritePrivateProfileString(DESEC_SDF,DESEC_KEY_GRAPH_OUT1_FLAG,aGraphOut1Flag.Trim(),Parameters_Filename);
				LINE = WritePrivateProfileString(DESEC_SDF,DESEC_KEY_GRAPH_OUT2_FLAG,aGraphOut2Flag.Trim(),Parameters_Filename);
				LINE = WritePrivateProfileString(DESEC_SDF,DESEC_KEY_GRAPH_OUT3_FLAG,aGraphOut3Flag.Trim(),Parameters_Filename);
				LINE = WritePrivateProfileString(DESEC_SDF,DESEC_KEY_GRAPH_X_TITLE,aGraphXTitle.Trim(),Parameters_Filename);
				LINE = WritePrivateProfileString(DESEC_SDF,DESEC_KEY_GRAPH_Y_TITLE,aGraphYTitle.Trim(),Parameters_Filename);
			}
			catch(Exception)
			{
				errset = -1;
				System.Windows.Forms.MessageBox.Show("File error '-291':"+ Environment.NewLine + "It failed in writing .ini file.","File write error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation );
			}

			return errset;
		}

		//DEFAULT PARAMETERS
		public static int Read_IniParameters_Key(
			ref string aDsPoints ,ref string aDwPoints ,ref string aDaPoints, ref string aBgPoints ,ref string aRangePoints,
			ref string aDs ,ref string aDw ,ref string aDa, ref string aBg ,ref string aRange,
			ref string aComment ,ref string aGaussianType ,ref string aDsType ,ref string aDwType ,ref string aDaType,
			ref string aBgType ,ref string aRangeType)
		{
			// Reads all seventeen values of the Parameters section from INIFILE_NAME. The ten
			// numeric settings fall back to Common.DEFAULT_* values turned into text, and the type
			// keys fall back to fixed strings.
			uint LINE;						//文字数
			StringBuilder appBuffer = null;//文字列格納バッファ
			int errset = 0;
			// Like the System read, the ref parameters are assigned one by one, so a failure
			// partway through leaves a mix of file values and the caller's previous values.
			try
			{
				string stbuf = "";
		           
				// DEFAULT PARAMETERS //**********************************************************************
				appBuffer = new StringBuilder(BUFF_LEN);
				// The default is produced by ToString() at call time, so a missing key returns
				// Common.DEFAULT_DS_POINTS in its text form, which the caller must parse back.
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_DS_POINTS, Common.DEFAULT_DS_POINTS.ToString(),appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aDsPoints = stbuf.Trim();			// スペースをカットする	 
                
				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_DW_POINTS, Common.DEFAULT_DW_POINTS.ToString(),appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aDwPoints = stbuf.Trim();			// スペースをカットする	 
                
				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_DA_POINTS, Common.DEFAULT_DA_POINTS.ToString(),appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aDaPoints = stbuf.Trim();			// スペースをカットする	 
				
				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_BG_POINTS, Common.DEFAULT_BG_POINTS.ToString(),appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aBgPoints = stbuf.Trim();			// スペースをカットする	 
				
				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_RANGE_POINTS, Common.DEFAULT_RANGE_POINTS.ToString(),appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aRangePoints = stbuf.Trim();			// スペースをカットする	 
				
				appBuffer = new StringBuilder(BUFF_LEN);
				// From here the five value keys (DS, DW, DA, BG, RANGE) repeat the points pattern
				// above, each with its own Common.DEFAULT_* fallback.
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_DS, Common.DEFAULT_DS.ToString(),appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aDs = stbuf.Trim();			// スペースをカットする	 
                
				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_DW, Common.DEFAULT_DW.ToString(),appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aDw = stbuf.Trim();			// スペースをカットする	 
                
				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_DA, Common.DEFAULT_DA.ToString(),appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aDa = stbuf.Trim();			// スペースをカットする	 
				
				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_BG, Common.DEFAULT_BG.ToString(),appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aBg = stbuf.Trim();			// スペースをカットする	 
				
				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_RANGE, Common.DEFAULT_RANGE.ToString(),appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aRange = stbuf.Trim();			// スペースをカットする	 

				appBuffer = new StringBuilder(BUFF_LEN);
				// The comment has no fallback beyond "". It is trimmed like every other value and
				// limited to 255 characters by the buffer.
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_COMMENT, "",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aComment = stbuf.Trim();			// スペースをカットする	 

				appBuffer = new StringBuilder(BUFF_LEN);
				// When absent, GAUSSIAN_TYPE gives "1" and the per-value type keys give "22",
				// "30", "140", "200" and "200". These literals live only here, so changing a
				// default means editing this method.
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_GAUSSIAN_TYPE, "1",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aGaussianType = stbuf.Trim();			// スペースをカットする	 

				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_DS_TYPE, "22",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aDsType = stbuf.Trim();			// スペースをカットする	 

				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_DW_TYPE, "30",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aDwType = stbuf.Trim();			// スペースをカットする	 

				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_DA_TYPE, "140",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aDaType = stbuf.Trim();			// スペースをカットする	 

				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_BG_TYPE, "200",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aBgType = stbuf.Trim();			// スペースをカットする	 

				appBuffer = new StringBuilder(BUFF_LEN);
				LINE = GetPrivateProfileString(DESEC_PARAM,DESEC_DEF_RANGE_TYPE, "200",appBuffer,
					Convert.ToUInt32(appBuffer.Capacity),INIFILE_NAME);
				stbuf = appBuffer.ToString();		// コンバート StringBuilder -> String	
				stbuf = stbuf.Replace(Convert.ToChar(0),' ');// NULLコードをスペースに変換する
				aRangeType = stbuf.Trim();			// スペースをカットする	 
			}
			catch(Exception)
			{
				// The message shown here differs from the System read message only in its code
				// text, which tells the two read paths apart.
				errset = -1;
				System.Windows.Forms.MessageBox.Show("File error '-6000':"+ Environment.NewLine + "It failed in reading .ini file.","File read error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation );
			}
			return errset;
		}

		/// <summary>
		/// Writes the seventeen Parameters values, trimmed, into the file named by INIFILE_NAME, in
		/// the same order Read_IniParameters_Key reads them.
		/// </summary>
		public static int Write_IniParameters_Key(
			string aDsPoints ,string aDwPoints ,string aDaPoints, string aBgPoints ,string aRangePoints,
			string aDs ,string aDw ,string aDa, string aBg ,string aRange,
			string aComment ,string aGaussianType ,string aDsType ,string aDwType ,string aDaType,
			string aBgType ,string aRangeType)
		{
			uint LINE;						//書込み結果
			int errset = 0;
			// No directory is created here. The folder of the parameter file is expected to exist.
            
			try
			{
				// Only this first write's result is checked. If it returns 0, the thrown
				// IOException is caught below, so nothing at all is written and the caller gets
				// -1.
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_DS_POINTS,aDsPoints.Trim(),INIFILE_NAME);
				// A missing folder or a read-only file fails the first write already.
				if (LINE == 0) throw new IOException(INIFILE_NAME);
				// The remaining sixteen writes are not checked. As in the other write methods, a
				// null argument throws at Trim and stops the sequence with the earlier keys
				// already saved.
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_DW_POINTS,aDwPoints.Trim(),INIFILE_NAME);
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_DA_POINTS,aDaPoints.Trim(),INIFILE_NAME);
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_BG_POINTS,aBgPoints.Trim(),INIFILE_NAME);
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_RANGE_POINTS,aRangePoints.Trim(),INIFILE_NAME);
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_DS,			aDs.Trim(),INIFILE_NAME);
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_DW,			aDw.Trim(),INIFILE_NAME);
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_DA,			aDa.Trim(),INIFILE_NAME);
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_BG,			aBg.Trim(),INIFILE_NAME);
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_RANGE,		aRange.Trim(),INIFILE_NAME);
				// An empty comment is written as "COMMENT=", so the key remains in the file and a
				// later read returns "".
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_COMMENT,		aComment.Trim(),INIFILE_NAME);
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_GAUSSIAN_TYPE,aGaussianType.Trim(),INIFILE_NAME);
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_DS_TYPE,		aDsType.Trim(),INIFILE_NAME);
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_DW_TYPE,		aDwType.Trim(),INIFILE_NAME);
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_DA_TYPE,		aDaType.Trim(),INIFILE_NAME);
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_BG_TYPE,		aBgType.Trim(),INIFILE_NAME);
				LINE = WritePrivateProfileString(DESEC_PARAM,DESEC_DEF_RANGE_TYPE,	aRangeType.Trim(),INIFILE_NAME);
			}
			catch(Exception)
			{
				// Reached either from the IOException raised after a failed first write or from
				// any other exception, such as a null argument's Trim.
				errset = -1;
				System.Windows.Forms.MessageBox.Show("File error '-5000':"+ Environment.NewLine + "It failed in writing .ini file.","File write error",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Exclamation );
			}

			return errset;
		}
	}
}

/*
 * Drives PowerPoint by late binding through reflection. The singleton's constructor loads the
 * newest Office interop pair from the GAC, records its Office year in OfficeVersion and caches the
 * MsoTriState true and false values. ReadNoteText starts PowerPoint, opens the file, adds one note
 * text per slide to a PC_C_FilePowerPoint, and then closes and quits in its finally block.
 * OfficeVersion stays empty when no version loads, and PC_FilePowerPoint tests it before calling
 * ReadNoteText.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Reflection;
using System.Collections;

namespace PaperCreator
{
	public class PC_Module_PowerPoint
	{
		public const string GAC_NAME_OFFICE_PRE = "office, Version=";
		public const string GAC_NAME_POWERPOINT_PRE = "Microsoft.Office.Interop.PowerPoint, Version=";
		public const string GAC_VERSION_11 = "11.0.0.0";
		public const string GAC_VERSION_12 = "12.0.0.0";
		public const string GAC_VERSION_14 = "14.0.0.0";
		public const string GAC_NAME_SUF = ", Culture=neutral, PublicKeyToken=71e9bce111e9429c";
		public const string OFFICE_VER_11 = "2003";
		public const string OFFICE_VER_12 = "2007";
		public const string OFFICE_VER_14 = "2010";

		private Assembly m_asmOffice;
		private Assembly m_asmPowerPoint;

		private object m_presentation;
		private object m_application;

		/// <summary>
		/// The msoTrue and msoFalse values are read by reflection because the enum type lives only
		/// in the loaded office assembly; they stay null if loading fails.
		/// </summary>
		private object m_objTrue;
		private object m_objFalse;

		private Hashtable m_msoTriStateTable;

		private string m_officeVersion = null;

		public string OfficeVersion
		{
			get { return m_officeVersion; }
			set { m_officeVersion = value; }
		}

		public Hashtable MsoTriStateTable
		{
			get { return m_msoTriStateTable; }
		}


		#region "コンストラクタ"

		private static PC_Module_PowerPoint m_instance = null;
		private static object syncObject = new Object();

		/// <summary>
		/// Private, so instances come only from CreateInstance. When no version loads, it returns
		/// early with OfficeVersion empty.
		/// </summary>
		private PC_Module_PowerPoint()
		{
			OfficeVersion = "";

			if (!LoadRecentAssembly())
			{
				return;
			}

			// trueとfalseを設定しておく
			Type mso = m_asmOffice.GetType("Microsoft.Office.Core.MsoTriState");
			FieldInfo true_field = mso.GetField("msoTrue");
			FieldInfo false_field = mso.GetField("msoFalse");
			m_objTrue = true_field.GetValue(null);
			m_objFalse = false_field.GetValue(null);

		}

		/// <summary>
		/// Double-checked locking: the outer test skips the lock once an instance exists, and the
		/// inner test stops two threads that both saw null from each building one. Assembly loading
		/// is thus tried once per process.
		/// </summary>
		public static PC_Module_PowerPoint CreateInstance()
		{
			if (m_instance == null)
			{
				lock (syncObject)
				{
					if (m_instance == null)
					{
						m_instance = new PC_Module_PowerPoint();
					}
				}
			}

			return m_instance;
		}

		#endregion

		/// <summary>
		/// Tries 14.0, then 12.0, then 11.0, and stops at the first pair that loads. For example,
		/// with only 12.0 installed, the first attempt throws and the second sets OfficeVersion to
		/// "2007". The loop body runs once; break skips the older attempts.
		/// </summary>
		private bool LoadRecentAssembly()
		{
			bool ret = false;
			do
			{
				// GACからアセンブリを読み込む
				// 2010 office←Officeのバージョン
				try
				{
					// If the PowerPoint assembly loads but the office one throws, m_asmPowerPoint
					// keeps its value; the check after each attempt needs both, so the next version
					// is tried.
					m_asmPowerPoint = Assembly.Load(GAC_NAME_POWERPOINT_PRE + GAC_VERSION_14 + GAC_NAME_SUF);
					m_asmOffice = Assembly.Load(GAC_NAME_OFFICE_PRE + GAC_VERSION_14 + GAC_NAME_SUF);
				}
				catch (Exception)
				{
				}
				if (m_asmPowerPoint != null && m_asmOffice != null)
				{
					OfficeVersion = OFFICE_VER_14;
					break;
				}

				// 2007 office
				try
				{
					m_asmPowerPoint = Assembly.Load(GAC_NAME_POWERPOINT_PRE + GAC_VERSION_12 + GAC_NAME_SUF);
					m_asmOffice = Assembly.Load(GAC_NAME_OFFICE_PRE + GAC_VERSION_12 + GAC_NAME_SUF);
				}
				catch (Exception)
				{
				}
				if (m_asmPowerPoint != null && m_asmOffice != null)
				{
					OfficeVersion = OFFICE_VER_12;
					break;
				}

				// 2003 office
				try
				{
					m_asmPowerPoint = Assembly.Load(GAC_NAME_POWERPOINT_PRE + GAC_VERSION_11 + GAC_NAME_SUF);
					m_asmOffice = Assembly.Load(GAC_NAME_OFFICE_PRE + GAC_VERSION_11 + GAC_NAME_SUF);
				}
				catch (Exception)
				{
				}
				if (m_asmPowerPoint != null && m_asmOffice != null)
				{
					OfficeVersion = OFFICE_VER_11;
					break;
				}


				break;
			}
			while (true);

			if (m_asmPowerPoint != null && m_asmOffice != null)
			{
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// Needs assemblies loaded by the constructor; otherwise the first reflection call throws
		/// and the catch returns false with errMsg. Notes are appended to pptObj.pptinfo, so page
		/// numbers continue from whatever it already holds.
		/// </summary>
		public bool ReadNoteText(string fileName, PC_C_FilePowerPoint pptObj,out string errMsg)
		{
			errMsg = "";

			try
			{
				//PowerPoint.ApplicationとDocumentクラス

				Type oClass = m_asmPowerPoint.GetType("Microsoft.Office.Interop.PowerPoint.ApplicationClass");
				m_application = System.Activator.CreateInstance(oClass);
				// Presentations.Open is then called with ReadOnly and Untitled as msoTrue and
				// WithWindow as msoFalse, opening the file read-only with no window.
				object presentations = oClass.InvokeMember("Presentations", BindingFlags.GetProperty, null, m_application, null);
				// With no Presentations collection, it returns true with no notes; the finally
				// block still quits the application.
				if (presentations == null)
				{
					return true;
				}

				///////////////////////
				// 開く
				///////////////////////

				//この部分でPowerPointのファイルを開く
				this.m_presentation = presentations.GetType().InvokeMember(
									"Open",
									BindingFlags.InvokeMethod,
									null,
									presentations,
									new object[] { fileName, m_objTrue, m_objTrue, m_objFalse });


				//ファイルのスライドを読み出します
				object Slides = m_presentation.GetType().InvokeMember(
									"Slides", // PowerPointのスライドのデータを読み出し
									BindingFlags.GetProperty,
									null,
									m_presentation,
									null);


				//スライドの個数を読み出し
				object Slides_Count = Slides.GetType().InvokeMember(
									"Count",
									BindingFlags.GetProperty, // Countの値を読み出し
									null,
									Slides,
									null);


				//for (i = 1; i <= パワーポイントのスライドの個数; i++) {の意味です。
				for (int i = 1; i <= (int)Slides_Count; i++)
				{

					//   i番目のスライドの内容を slideとして、読み出します。
					object slide = Slides.GetType().InvokeMember(
										"Item",
										BindingFlags.InvokeMethod, // SlidesのメソッドItemを呼び出す
										null,
										Slides, // Slidesのオブジェクト
										new object[] { i });


					//スライドに含まれるオブジェクト読み出したもの。図形データの使用。
					object notesPage = slide.GetType().InvokeMember(
										"NotesPage", // スライドの図形情報を読み出し
										BindingFlags.GetProperty,
										null,
										slide,
										null);

					// Slides run from 1 to Count, as PowerPoint collections are 1-based.
					object notesShapes = notesPage.GetType().InvokeMember(
										"Shapes", // スライドの図形情報を読み出し
										BindingFlags.GetProperty,
										null,
										notesPage,
										null);


					//i番目のtextに対して作業。オブジェクトtextを配列の要素にして、表示
					object[] text_param = new Object[] { 2 };
					// Placeholders.Item(2) takes the notes page's second placeholder. A page
					// without one throws, which fails the whole read rather than skipping that
					// slide.
					object text_Placeholders = notesShapes.GetType().InvokeMember(
											"Placeholders", // スライドの図形情報を読み出し
											BindingFlags.GetProperty,
											null,
											notesShapes,
											null);
					object text_item = text_Placeholders.GetType().InvokeMember(
										"Item",
										BindingFlags.InvokeMethod,
										null,
										text_Placeholders,
										text_param);

					//テキストの情報を読み出す
					object text_item_TextFrame = text_item.GetType().InvokeMember(
											"TextFrame", // スライドの図形情報を読み出し
											BindingFlags.GetProperty,
											null,
											text_item,
											null);

					object text_type = text_item.GetType().InvokeMember(
											"Type", // スライドの図形情報を読み出し
											BindingFlags.GetProperty,
											null,
											text_item,
											null);

					///PowerPointの図形の範囲情報を取得(3.5.3追加)
					object text_range = text_item_TextFrame.GetType().InvokeMember(
											"TextRange", // スライドの図形情報を読み出し
											BindingFlags.GetProperty,
											null,
											text_item_TextFrame,
											null);

					//textRangeには図形に含まれる、文字の範囲に関する情報が入っています。
					//text型より文字情報を読み出す→テキストをtextw変数に入れる。
					object text_item_range_text = text_range.GetType().InvokeMember(
												"Text", // スライドの図形情報を読み出し
												BindingFlags.GetProperty,
												null,
												text_range,
												null);

					//スライドに設定されているテキストデータを読み出し

					pptObj.pptinfo.AddNote(text_item_range_text.ToString());

				}

				// With a fresh pptObj, each slide adds one entry; three slides give pages "1", "2"
				// and "3".
				return true;

			}
			catch (Exception ex)
			{
				// PC_FilePowerPoint.SetConfigInfo returns false on this, so no XML is written.
				errMsg = Properties.Resources.ERR_GET_PPT_NOTE + ":" + ex.Message;
				return false;
			}
			finally
			{

				// 終了
				{
					// Runs even after an exception so that no hidden PowerPoint instance stays
					// open; Quit runs even if Close throws, and an exception thrown here replaces
					// the return value.
					try
					{
						if (m_presentation != null)
						{
							m_presentation.GetType().InvokeMember(
												"Close",
												BindingFlags.InvokeMethod,
												null,
												m_presentation,
												null);
						}
					}
					finally
					{
						// Cleared before Quit so that a later call starts without this call's
						// presentation.
						m_presentation = null;
						if (m_application != null)
						{
							m_application.GetType().InvokeMember(
												"Quit",
												BindingFlags.InvokeMethod,
												null,
												m_application,
												null);
							m_application = null;
						}
					}
				}
			}


		}



	}

}

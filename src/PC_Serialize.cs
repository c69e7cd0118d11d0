/*
 * Object tree that XmlSerializer writes. The papercreator root holds a create element with docpath
 * and, for PowerPoint, a pptinfo element. pptinfo has one pageinfo per note, each with a page
 * attribute and a note child.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PaperCreator
{
	#region "印刷ファイル基底クラス"

	/// <summary>
	/// 印刷ファイル基底クラス
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlRootAttribute("papercreator")]
	public class PC_C_FileBase
	{
		private PC_S_FileBase m_create;

		public PC_S_FileBase create
		{
			get { return m_create; }
			set { m_create = value; }
		}

		/// <summary>
		/// Creating create here lets SetConfigInfo assign docpath without a null check.
		/// </summary>
		public PC_C_FileBase()
		{
			create = new PC_S_FileBase();
		}

	}

	/// <summary>
	/// 印刷ファイル基底要素
	/// </summary>
	[Serializable]
	public class PC_S_FileBase
	{
		private string m_docpath;

		public string docpath
		{
			get { return m_docpath; }
			set { m_docpath = value; }
		}

	}

	#endregion

	#region "PowerPoint"

	/// <summary>
	/// PowerPoint XMLルートタグ
	/// </summary>
	[Serializable]
	[System.Xml.Serialization.XmlRootAttribute("papercreator")]
	public class PC_C_FilePowerPoint : PC_C_FileBase
	{
		private PC_S_FilePowerPoint m_pptinfo;

		public PC_S_FilePowerPoint pptinfo
		{
			get { return m_pptinfo; }
			set { m_pptinfo = value; }
		}

		public PC_C_FilePowerPoint()
		{
			pptinfo = new PC_S_FilePowerPoint();
		}

	}

	/// <summary>
	/// PowerPoint
	/// </summary>
	[Serializable]
	public class PC_S_FilePowerPoint
	{
		private List<PC_S_FilePowerPoint_PageInfo> m_pageinfo;

		/// <summary>
		/// XmlElement on the list writes each item as a pageinfo element directly under pptinfo,
		/// with no wrapping element.
		/// </summary>
		[XmlElement(ElementName = "pageinfo")]
		public List<PC_S_FilePowerPoint_PageInfo> pageinfo
		{
			get { return m_pageinfo; }
			set { m_pageinfo = value; }
		}

		public PC_S_FilePowerPoint()
		{
			pageinfo = new List<PC_S_FilePowerPoint_PageInfo>() ;
		}

		/// <summary>
		/// ページ情報の追加
		/// </summary>
		public void AddNote(string note)
		{
			// The number comes from the list length before the add, so pages are 1-based and
			// gapless in call order.
			PC_S_FilePowerPoint_PageInfo tmp = new PC_S_FilePowerPoint_PageInfo();
			tmp.page = (pageinfo.Count + 1).ToString();
			tmp.note = note;

			pageinfo.Add(tmp);
		}

	}


	/// <summary>
	/// PowerPoint ページ情報
	/// </summary>
	[Serializable]
	public class PC_S_FilePowerPoint_PageInfo
	{
		private string m_page = null;
		private string m_note = null;

		[System.Xml.Serialization.XmlAttribute]
		public string page
		{
			get { return m_page; }
			set { m_page = value; }
		}

		public string note
		{
			get { return m_note; }
			set { m_note = value; }
		}
	}


	#endregion

}

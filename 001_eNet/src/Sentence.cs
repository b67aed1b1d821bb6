namespace eNet
{
	using System;
	using System.Drawing.Imaging;
	using System.Windows.Forms;

	/// <summary>
	/// Splits a sentence marked with &lt;a&gt;...&lt;/a&gt; into an ordered list of plain and link
	/// parts. The parallel flag array marks which parts are links.
	/// </summary>
	public class Sentence
	{
		public bool bHaveHyperlink;
		public string szSentence;
		
		public string[] szaParsedSentence;
		
		public bool[] baParsedIsHyperlink;

		public Sentence(string szSentence)
		{
			this.bHaveHyperlink = false;
			ParseSentence(szSentence);
		}

		public Sentence()
		{
			this.bHaveHyperlink = false;
			this.szSentence = "";
		}

		/// <summary>
		/// Handles at most two links. The sentence is kept even when no link pair is found, and
		/// then the part arrays are not rebuilt.
		/// </summary>
		public void ParseSentence(string szSentence)
		{
			int iHyperlinkCount = 0;

			this.szSentence = szSentence;
			this.bHaveHyperlink = false;
			int iFirstHyperlinkBeginIndex = szSentence.IndexOf("<a>",0);
			int iFirstHyperlinkEndIndex = 0;
			int iSecondHyperlinkBeginIndex = 0;
			int iSecondHyperlinkEndIndex = 0;
			
			
			if( iFirstHyperlinkBeginIndex != -1)
			{
				iFirstHyperlinkEndIndex = szSentence.IndexOf("</a>", iFirstHyperlinkBeginIndex );

				if( iFirstHyperlinkEndIndex != -1 )
				{
					this.bHaveHyperlink = true;
					// Counts the parts to emit: one for the first link, plus one for leading text
					// and one for anything after the closing tag.
					iHyperlinkCount = 1;

					if( iFirstHyperlinkBeginIndex !=0 )
					{
						iHyperlinkCount++;
					}

					// The 4 is the length of "</a>". For "Click <a>here</a> now" (length 21), the
					// link ends at 13, and 17 is not 21, so trailing text adds a part. That gives
					// 3 parts: "Click ", "here" and " now".
					if( iFirstHyperlinkEndIndex+4 != szSentence.Length )
					{
						iHyperlinkCount++;
					}

					iSecondHyperlinkBeginIndex = szSentence.IndexOf("<a>",iFirstHyperlinkEndIndex+4);

					if( iSecondHyperlinkBeginIndex != -1 )
					{
						iSecondHyperlinkEndIndex = szSentence.IndexOf("</a>", iFirstHyperlinkEndIndex+4);

						if( iSecondHyperlinkEndIndex != -1)
						{
							iHyperlinkCount++;
							if( iSecondHyperlinkEndIndex+4 != szSentence.Length )
							{
								iHyperlinkCount++;
							}
						}
					}
				}
			}

			if( bHaveHyperlink )
			{
				szaParsedSentence = new string[iHyperlinkCount];
				bool[] bools = new bool[iHyperlinkCount];
				bools.Initialize();
				baParsedIsHyperlink  = bools;

				// A single part means the link fills the whole sentence, so the 3-character
				// opening tag and the 4-character closing tag are stripped from the ends.
				if( iHyperlinkCount == 1 )
				{
					string first = szSentence.Substring( 3, szSentence.Length-7);
					szaParsedSentence[0] = first;
					baParsedIsHyperlink[0] = true;				
				}
				else if( iHyperlinkCount == 2)
				{
					string first = szSentence.Substring( 0, iFirstHyperlinkBeginIndex );
					szaParsedSentence[0] = first;
					baParsedIsHyperlink[0] = false;

					string second = szSentence.Substring( iFirstHyperlinkBeginIndex + 3, iFirstHyperlinkEndIndex - iFirstHyperlinkBeginIndex -3 );
					szaParsedSentence[1] = second;
					baParsedIsHyperlink[1] = true;
				}
				else if( iHyperlinkCount == 3 )
				{
					string first = szSentence.Substring( 0, iFirstHyperlinkBeginIndex );
					szaParsedSentence[0] = first;
					baParsedIsHyperlink[0] = false;

					string second = szSentence.Substring( iFirstHyperlinkBeginIndex + 3, iFirstHyperlinkEndIndex - iFirstHyperlinkBeginIndex -3 );
					szaParsedSentence[1] = second;
					baParsedIsHyperlink[1] = true;

					string third = szSentence.Substring( iFirstHyperlinkEndIndex+4, szSentence.Length-(4+iFirstHyperlinkEndIndex) );
					szaParsedSentence[2] = third;
					baParsedIsHyperlink[2] = false;
				}
				else if( iHyperlinkCount == 4 )
				{
					string first = szSentence.Substring( 0, iFirstHyperlinkBeginIndex );
					szaParsedSentence[0] = first;
					baParsedIsHyperlink[0] = false;

					string second = szSentence.Substring( iFirstHyperlinkBeginIndex + 3, iFirstHyperlinkEndIndex - iFirstHyperlinkBeginIndex -3 );
					szaParsedSentence[1] = second;
					baParsedIsHyperlink[1] = true;

					string third = szSentence.Substring( iFirstHyperlinkEndIndex+4, iSecondHyperlinkBeginIndex - iFirstHyperlinkEndIndex - 4);
					szaParsedSentence[2] = third;
					baParsedIsHyperlink[2] = false;

					string fourth = szSentence.Substring( iSecondHyperlinkBeginIndex + 3, iSecondHyperlinkEndIndex - iSecondHyperlinkBeginIndex - 3 ) ;
					szaParsedSentence[3] = fourth;
					baParsedIsHyperlink[3] = true;
				}
			}
		}
	}
}

/*
 * Splits a sentence holding up to two <a>...</a> links into ordered plain-text and link pieces,
 * stored in two parallel arrays. ParseSentence does the work and is called by the string
 * constructor. The parameterless constructor sets szSentence to an empty string and leaves both
 * arrays unset.
 */
namespace eNet
{
	using System;
	using System.Drawing.Imaging;
	using System.Windows.Forms;

	public class Sentence
	{
		public bool bHaveHyperlink;
		public string szSentence;
		
		/// <summary>
		/// Text pieces in sentence order, with the tags stripped. They are assigned only when a
		/// complete first link is found.
		/// </summary>
		public string[] szaParsedSentence;
		
		/// <summary>
		/// Runs parallel to szaParsedSentence. An entry is true where that piece sat inside
		/// &lt;a&gt;...&lt;/a&gt;, and false (the array default) for plain text.
		/// </summary>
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

		public void ParseSentence(string szSentence)
		{
			// The first pass counts the pieces so both arrays can be sized exactly, and the second
			// pass fills them in the same order.
			int iHyperlinkCount = 0;

			this.szSentence = szSentence;
			this.bHaveHyperlink = false;
			// The first "<a>" and the next "</a>" after it form the first link. A null szSentence
			// throws here.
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
					iHyperlinkCount = 1;

					if( iFirstHyperlinkBeginIndex !=0 )
					{
						iHyperlinkCount++;
					}

					// The 4 is the length of "</a>", so text follows the link only when the tag
					// does not end the string.
					if( iFirstHyperlinkEndIndex+4 != szSentence.Length )
					{
						iHyperlinkCount++;
					}

					// A second link is searched for only after the first closing tag. Any tags
					// after the second link stay in the trailing text.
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
				baParsedIsHyperlink  = new bool[iHyperlinkCount];

				// Parts in order: leading text, first link, the text after it, second link, trailing text.
				int iPart = 0;
				if( iFirstHyperlinkBeginIndex !=0 )
				{
					szaParsedSentence[iPart++] = szSentence.Substring( 0, iFirstHyperlinkBeginIndex );
				}

				// For "see <a>here</a> now", begin is 4, end is 11 and the length is 19. This
				// gives three pieces: "see ", "here" (start 7, length 4) and " now", with flags
				// false, true, false.
				szaParsedSentence[iPart] = szSentence.Substring( iFirstHyperlinkBeginIndex + 3, iFirstHyperlinkEndIndex - iFirstHyperlinkBeginIndex -3 );
				baParsedIsHyperlink[iPart++] = true;

				bool bSecondHyperlink = iSecondHyperlinkBeginIndex != -1 && iSecondHyperlinkEndIndex != -1;
				// The middle text runs up to the second "<a>" if one exists, otherwise to the end
				// of the string. It can be empty when the two links are adjacent.
				int iTextEnd = bSecondHyperlink ? iSecondHyperlinkBeginIndex : szSentence.Length;
				if( iFirstHyperlinkEndIndex+4 != szSentence.Length )
				{
					szaParsedSentence[iPart++] = szSentence.Substring( iFirstHyperlinkEndIndex+4, iTextEnd - iFirstHyperlinkEndIndex - 4);
				}

				if( bSecondHyperlink )
				{
					szaParsedSentence[iPart] = szSentence.Substring( iSecondHyperlinkBeginIndex + 3, iSecondHyperlinkEndIndex - iSecondHyperlinkBeginIndex - 3 ) ;
					baParsedIsHyperlink[iPart++] = true;

					if( iSecondHyperlinkEndIndex+4 != szSentence.Length )
					{
						szaParsedSentence[iPart] = szSentence.Substring( iSecondHyperlinkEndIndex+4 );
					}
				}
			}
		}
	}
}

/*
 * Handles the start action of the extractor form. After a registration check and, for most modes,
 * an internet check, it builds a list of start URLs according to fy's selected index. It then
 * reloads the phone filters, regex lines, omit words and page-text words from settings into shared
 * lists and starts background threads. Index 0 expands each checked search-engine URL template
 * with every item of fu. Index 1 takes fn's items, index 3 takes CA0A1's checked items, and index
 * 2 needs no URLs and runs ExtractData on its own thread. Two small helpers open the settings
 * dialog and release a COM object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace BelmeRix
{
	public partial class WebPhoneExtracter : Form
	{
		/// <summary>
		/// Runs the whole start sequence. Each validation failure shows a message box and returns
		/// before any thread starts, and the form's controls are disabled only once the threads are
		/// running.
		/// </summary>
		private void mt(object sender, EventArgs e)
		{
			// A cancelled registration returns before any of the run flags below are touched.
			if (RegistrationCancelled(0))
			{
				MessageBox.Show(Parent, "Your registration has been canceled due to refunding amount, you changed computer or any reason. Your software copy will not work properly." + Environment.NewLine + "Please contact support@vendor.example with your purchase information.", "Registeraton Cancelled");
				return;
			}
			// These three flags are set even when the internet check below fails and nothing
			// starts.
			it = true;
			hs = false;
			iv = false;
			// Mode 2 bypasses the connectivity check. Every other mode stops here when
			// IsInternetAvailable returns 0.
			if ((cs.IsInternetAvailable() == 0) && (this.fy.SelectedIndex != 2))
			{
				MessageBox.Show("Internet connection is not available. Please check your internet connection.", "Internet Failure", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				// Settings are loaded before PhoneMinLen and PhoneMaxLen are read, and they are
				// read again after the optional filter dialog further down.
				settings.LoadSettings();
				List<string> uriList = new List<string>();
				var isSearchEngineEmailCrawling = false;
				minPhoneLength = settings.PhoneMinLen;
				maxPhoneLength = settings.PhoneMaxLen;
				var keywords = "";
				ja = false;
				switch (this.fy.SelectedIndex)
				{
					case 0:
						if (this.fu.Items.Count < 1)
						{
							MessageBox.Show("Please add Keywords to search Phone Number.");
							return;
						}
						if (this.lvSearchEngines.CheckedItems.Count == 0)
						{
							MessageBox.Show("Please select one or more search engines from search engine list.");
							return;
						}
						// The enumerator is walked by hand and disposed in finally, which matches
						// what a foreach over CheckedItems would do.
						var enumerator = this.lvSearchEngines.CheckedItems.GetEnumerator();
						try
						{
							// Each engine's delegate is built once, on the first checked item that
							// matches it. It captures the variable listItem rather than its value.
							// AddRange enumerates the Select at once, so each call uses the
							// template of the item currently being processed.
							Func<ListViewItem, string> bingUrl = null;
							Func<ListViewItem, string> googleUrl = null;
							Func<ListViewItem, string> yahooUrl = null;
							Func<ListViewItem, string> askUrl = null;
							Func<ListViewItem, string> baiduUrl = null;
							Func<ListViewItem, string> mailUrl = null;
							Func<ListViewItem, string> yandexUrl = null;
							Func<ListViewItem, string> ramblerUrl = null;
							ListViewItem listItem;
							while (enumerator.MoveNext())
							{
								listItem = (ListViewItem)enumerator.Current;
								// The engines are tested in this order, and the first name found
								// in the item's first column wins, ignoring case. For example, a
								// name containing both "Yahoo" and "Mail" is treated as Yahoo. An
								// item matching no name adds nothing.
								if (listItem.SubItems[0].Text.IndexOf("Bing", StringComparison.OrdinalIgnoreCase) >= 0)
								{
									var uriList2 = uriList;
									var source = fu.Items.Cast<ListViewItem>();
									if (bingUrl == null)
									{
										bingUrl = delegate(ListViewItem item)
										{
											// SubItems[2] holds the URL template. For a template
											// ending "q=%search%&first=%page%" and the keyword
											// "red cars", this gives "q=red+cars&first=0", and any
											// NUL characters are stripped.
											return listItem.SubItems[2].Text.Replace("%search%", item.SubItems[0].Text.Replace(' ', '+')).Replace("%page%", "0").Replace("\0", string.Empty);
										};
									}
									uriList2.AddRange(source.Select(bingUrl));
								}
								else
								{
									if (listItem.SubItems[0].Text.IndexOf("Google", StringComparison.OrdinalIgnoreCase) >= 0)
									{
										var uriList3 = uriList;
										var source2 = fu.Items.Cast<ListViewItem>();
										if (googleUrl == null)
										{
											googleUrl = delegate(ListViewItem item)
											{
												// Besides the Bing-style substitutions, this
												// template also has %linksnum% filled with 10.
												return listItem.SubItems[2].Text.Replace("%search%", item.SubItems[0].Text.Replace(' ', '+')).Replace("%page%", "0").Replace("%linksnum%", "10").Replace("\0", string.Empty);
											};
										}
										uriList3.AddRange(source2.Select(googleUrl));
									}
									else
									{
										if (listItem.SubItems[0].Text.IndexOf("Yahoo", StringComparison.OrdinalIgnoreCase) >= 0)
										{
											var uriList4 = uriList;
											var source3 = fu.Items.Cast<ListViewItem>();
											if (yahooUrl == null)
											{
												yahooUrl = delegate(ListViewItem item)
												{
													return listItem.SubItems[2].Text.Replace("%search%", item.SubItems[0].Text.Replace(' ', '+')).Replace("%page%", "0").Replace("%linksnum%", "10").Replace("\0", string.Empty);
												};
											}
											uriList4.AddRange(source3.Select(yahooUrl));
										}
										else
										{
											if (listItem.SubItems[0].Text.IndexOf("ASk", StringComparison.OrdinalIgnoreCase) >= 0)
											{
												var uriList5 = uriList;
												var source4 = fu.Items.Cast<ListViewItem>();
												if (askUrl == null)
												{
													askUrl = delegate(ListViewItem item)
													{
														return listItem.SubItems[2].Text.Replace("%search%", item.SubItems[0].Text.Replace(' ', '+')).Replace("%page%", "0").Replace("\0", string.Empty);
													};
												}
												uriList5.AddRange(source4.Select(askUrl));
											}
											else
											{
												if (listItem.SubItems[0].Text.IndexOf("Baidu", StringComparison.OrdinalIgnoreCase) >= 0)
												{
													var uriList6 = uriList;
													var source5 = fu.Items.Cast<ListViewItem>();
													if (baiduUrl == null)
													{
														baiduUrl = delegate(ListViewItem item)
														{
															// The keyword is trimmed here, and its inner spaces
															// are left as they are instead of becoming '+'.
															return listItem.SubItems[2].Text.Replace("%search%", item.SubItems[0].Text.Trim()).Replace("%page%", "0").Replace("\0", string.Empty);
														};
													}
													uriList6.AddRange(source5.Select(baiduUrl));
												}
												else
												{
													if (listItem.SubItems[0].Text.IndexOf("Mail", StringComparison.OrdinalIgnoreCase) >= 0)
													{
														var uriList7 = uriList;
														var source6 = fu.Items.Cast<ListViewItem>();
														if (mailUrl == null)
														{
															mailUrl = delegate(ListViewItem item)
															{
																return listItem.SubItems[2].Text.Replace("%search%", item.SubItems[0].Text.Replace(' ', '+')).Replace("%page%", "0").Replace("\0", string.Empty);
															};
														}
														uriList7.AddRange(source6.Select(mailUrl));
													}
													else
													{
														if (listItem.SubItems[0].Text.IndexOf("Yandex", StringComparison.OrdinalIgnoreCase) >= 0)
														{
															var uriList8 = uriList;
															var source7 = fu.Items.Cast<ListViewItem>();
															if (yandexUrl == null)
															{
																yandexUrl = delegate(ListViewItem item)
																{
																	// Spaces are encoded as %20 rather than '+', so "red
																	// cars" becomes "red%20cars".
																	return listItem.SubItems[2].Text.Replace("%search%", item.SubItems[0].Text.Replace(" ", "%20")).Replace("%page%", "0").Replace("\0", string.Empty);
																};
															}
															uriList8.AddRange(source7.Select(yandexUrl));
														}
														else
														{
															if (listItem.SubItems[0].Text.IndexOf("Rambler", StringComparison.OrdinalIgnoreCase) >= 0)
															{
																var uriList9 = uriList;
																var source8 = fu.Items.Cast<ListViewItem>();
																if (ramblerUrl == null)
																{
																	ramblerUrl = delegate(ListViewItem item)
																	{
																		return listItem.SubItems[2].Text.Replace("%search%", item.SubItems[0].Text.Replace(' ', '+')).Replace("%page%", "0").Replace("\0", string.Empty);
																	};
																}
																uriList9.AddRange(source8.Select(ramblerUrl));
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
						finally
						{
							var disposable = enumerator as IDisposable;
							if (disposable != null)
							{
								disposable.Dispose();
							}
						}
						// The keywords are joined with no separator, so "red cars" and "blue" give
						// "red carsblue". The result is compared with im later to decide whether
						// the search changed since the last run.
						for (var index = 0; index < this.fu.Items.Count; index++)
						{
							keywords += this.fu.Items[index].SubItems[0].Text;
						}

						// This flag is passed on to CreateCrawler and to yx.
						isSearchEngineEmailCrawling = true;
						break;
					case 1:
						// All of fn's items are used whether or not they are checked.
						uriList.AddRange(fn.Items.Cast<ListViewItem>().Select(item => item.SubItems[0].Text));
						break;
					case 3:
						if (this.CA0A1.CheckedItems.Count <= 0)
						{
							MessageBox.Show("Please select one or more sites in the list.");
							return;
						}
						// Checked entries whose text starts with '-' are left out of the start
						// list.
						uriList.AddRange(from ListViewItem item in this.CA0A1.CheckedItems
										   where item.SubItems[0].Text[0] != '-'
										   select item.SubItems[0].Text);
						break;
				}
				// The prompt appears only when the country, mobile and landline code settings are
				// all blank. Answering Yes opens the settings dialog on tab 1.
				if ((((settings.CountryCodes.Trim().Length == 0) && (settings.MobileCodes.Trim().Length == 0)) && ((settings.LandlineCodes.Trim().Length == 0) && (DialogResult.Yes == MessageBox.Show("You have not added(selected) phone filters like country code or area code to optimize your search results. To get best results please add country code and area codes" + Environment.NewLine + "Would you like to add these filters?", "Configurations", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)))))
				{
					settings.SelectTab(1);
					settings.ShowDialog();
				}
				// These values are re-read because the dialog above may have changed them.
				minPhoneLength = settings.PhoneMinLen;
				maxPhoneLength = settings.PhoneMaxLen;
				ib = settings.PhoneFilterMatchSide;
				// Mode 2 goes ahead with an empty URL list, and every other mode needs at least
				// one URL.
				if ((this.fy.SelectedIndex != 2) && (uriList.Count == 0))
				{
					MessageBox.Show("URL List is empty.");
				}
				else
				{
					// This requires at least minPhoneLength digits, with any non-digits around them. With minPhoneLength =
					// 7 the pattern is ^\D*(?:\d\D*){7,}$, which accepts "(555) 123-4567" (10
					// digits) and rejects "12-34".
					phoneDigitsPattern = "^\\D*(?:\\d\\D*){" + minPhoneLength + ",}$";
					if (!this.cv.Visible)
					{
						this.ToggleInfoPanel(true);
					}
					if (settings.OmitEamilsContainging != null)
					{
						// Tabs and line breaks become spaces, and the text is split on spaces.
						// Empty pieces are dropped and each word is lowercased into a fresh C50A1.
						// When the setting is null, C50A1 keeps whatever it held before.
						var str3 = Regex.Replace(settings.OmitEamilsContainging, "\\t|\\n|\\r", " ");
						var strArray = str3.Split(' ');
						C50A1 = new List<string>();
						foreach (var word in strArray.Select(args => args).Where(args => (((args != null) && (args.Length > 0)) && (args[0] != ' '))))
						{
							C50A1.Add(word.ToLower());
						}
					}
					// Each non-empty line of the regex setting becomes one entry in B60AA. A tab
					// also splits a line.
					var regexText = Regex.Replace(settings.RegExTxt, "\\t|\\n|\\r", "\r");
					var regexLines = regexText.Split('\r');
					if ((B60AA != null) && Enumerable.Any(B60AA))
					{
						B60AA.Clear();
					}
					foreach (var pattern in regexLines.Where(args => (args != null) && (args.Length > 0)))
					{
						B60AA.Add(pattern);
					}
					if ((hy != null) && Enumerable.Any(hy))
					{
						hy.Clear();
					}
					// Spaces count as separators here as well, so "+1 +44" on one line yields the
					// two codes "+1" and "+44". The same splitting is applied to the mobile and
					// landline codes below.
					var codesText = Regex.Replace(settings.CountryCodes, "\\t| |\\n|\\r", "\r");
					var codes = codesText.Split('\r');
					foreach (var countryCode in codes.Where(args => ((args != null) && (args.Length > 0))))
					{
						hy.Add(countryCode.Trim());
					}
					if ((hz != null) && Enumerable.Any(hz))
					{
						hz.Clear();
					}
					codesText = Regex.Replace(settings.MobileCodes, "\\t| |\\n|\\r", "\r");
					codes = codesText.Split('\r');
					foreach (var mobileCode in codes.Where(args => ((args != null) && (args.Length > 0))))
					{
						hz.Add(mobileCode.Trim());
					}
					if ((ia != null) && Enumerable.Any(ia))
					{
						ia.Clear();
					}
					codesText = Regex.Replace(settings.LandlineCodes, "\\t| |\\n|\\r", "\r");
					codes = codesText.Split('\r');
					foreach (var landlineCode in codes.Where(args => ((args != null) && (args.Length > 0))))
					{
						ia.Add(landlineCode.Trim());
					}
					isRunning = true;
					if (settings.ChkClearLogs)
					{
						try
						{
							// log.txt is truncated relative to the current working directory, and
							// any failure to write it is ignored.
							File.WriteAllText("log.txt", string.Empty);
						}
						catch (Exception)
						{
						}
					}
					if ((ir != null) && Enumerable.Any(ir))
					{
						ir.Clear();
					}
					if (settings.TextBoxParsePageonlyHaving != null)
					{
						// The page-text words are lowercased and split one per line. ir becomes
						// null when no non-empty line remains, so a blank setting is stored as
						// null rather than as an empty list.
						var parseText = Regex.Replace(settings.TextBoxParsePageonlyHaving.ToLower(), "\\t|\\n|\\r", "\r");
						var parseLines = parseText.Split('\r');
						var parseWords = parseLines.Select(args => args).Where(args => ((args != null) && (args.Length > 0))).ToList();
						ir = Enumerable.Any(parseWords) ? parseWords : null;
					}
					// Tab 2 runs ExtractData on its own thread and skips the queue, engine and worker setup
					// below.
					if (this.fy.SelectedIndex == 2)
					{
						// hr is true only for this mode and is set to false on the crawler path.
						hr = true;
						isRunning = true;
						mainThread = new Thread(ExtractData);
						mainThread.Start();
					}
					else
					{
						nw();
						nv();
						crawler = CreateCrawler(isSearchEngineEmailCrawling);
						hr = false;
						isRunning = true;
						var tab = this.fy.SelectedIndex;
						// With B20AA checked, a URL prefixed with '-' removes its remainder from
						// il. For example, "-example.com/a" removes "example.com/a". The previous
						// queue may also be kept, depending on the prompts below.
						if (B20AA.Checked)
						{
							foreach (var url in from args in uriList
												where '-' == args[0]
												select args)
							{
								object removed;
								il.TryRemove(url.Substring(1), out removed);
							}
							// io holds the mode index of the previous run, recorded further down,
							// so the prompt rules differ when the same mode is started again.
							if (io == tab)
							{
								switch (this.fy.SelectedIndex)
								{
									case 0:
										// In keyword mode the user is asked only when the joined
										// keywords differ from im and a queue is left. im is
										// updated only in that case, and answering No drops the
										// old queue.
										if ((im != keywords) && ((links_to_crawl != null) && (links_to_crawl.Count > 0)))
										{
											if (MessageBox.Show("In the last search there were " + links_to_crawl.Count + " pages in the queque to crawl. Would you like to keep this list of pages instead of recrawling links again?", "Extractor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
											{
												links_to_crawl = null;
											}
											im = keywords;
										}
										break;
									case 1:
									case 3:
										// For ht 1 or 2 the user is asked, for 3 the queue is
										// discarded without asking, and any other value keeps it.
										switch (ht)
										{
											case 1:
												if (((links_to_crawl != null) && (links_to_crawl.Count > 0)) && (MessageBox.Show("In the last search there were " + links_to_crawl.Count + " pages in the queque to crawl. Would you like to keep this list of pages instead of recrawling links again?", "Extractor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
												{
													links_to_crawl = null;
												}
												break;
											case 2:
												if (((links_to_crawl != null) && (links_to_crawl.Count > 0)) && (MessageBox.Show("In the last search there were " + links_to_crawl.Count + " pages in the queque to crawl. Would you like to keep this list of pages instead of recrawling links again?", "Extractor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
												{
													links_to_crawl = null;
												}
												break;
											case 3:
												links_to_crawl = null;
												break;
										}
										break;
								}
							}
							else
							{
								// When the mode differs from the previous run, a leftover queue
								// always triggers the keep-or-discard question.
								if (((links_to_crawl != null) && (links_to_crawl.Count > 0)) && (MessageBox.Show("In the last search there were " + links_to_crawl.Count + " pages in the queque to crawl. Would you like to keep this list of pages instead of recrawling links again?", "Extractor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
								{
									links_to_crawl = null;
								}
							}
							// A history is handed over only if something is left. A null links_to_crawl still
							// passes il along.
							if (((links_to_crawl != null) && (links_to_crawl.Count > 0)) || ((il != null) && (il.Count > 0)))
							{
								crawler.PreviousCrawledPagesHistory(links_to_crawl, il);
							}
						}
						// The '-' entries are removed only after they have been used to prune il,
						// so yx never receives them.
						uriList.RemoveAll(url => url[0] == '-');
						// tab was copied before this point, so the thread sees the index as it was
						// at start even if the selection changes later.
						mainThread = new Thread(() => yx(uriList, isSearchEngineEmailCrawling, tab));
						mainThread.Start();
						// This index is recorded so the next run can tell whether the same mode
						// was started again.
						io = this.fy.SelectedIndex;
						// The worker count comes from gc's selected item converted with
						// Convert.ToInt32.
						var threadCount = Convert.ToInt32(this.gc.SelectedItem);
						if (!isSearchEngineEmailCrawling)
						{
							threadCount = Convert.ToInt32(this.gc.SelectedItem);
						}
						// Five or more selected threads start half as many StartC_DowontLoadResource workers, using
						// integer division: 8 gives 4 and 5 gives 2. Fewer than five start one
						// worker.
						if (threadCount >= 5)
						{
							for (var t = 0; t < (threadCount / 2); t++)
							{
								var thread2 = new Thread(StartC_DowontLoadResource);
								thread2.Start();
							}
						}
						else
						{
							var thread3 = new Thread(StartC_DowontLoadResource);
							thread3.Start();
						}
					}
					// TrackElapsedTime runs in both modes, including tab 2.
					secondThread = new Thread(TrackElapsedTime);
					secondThread.Start();
					// All controls inside fy and C20A1 are disabled, along with the back and next
					// buttons, only after the threads have been started.
					foreach (Control control in this.fy.Controls)
					{
						control.Enabled = false;
					}
					foreach (Control control2 in this.C20A1.Controls)
					{
						control2.Enabled = false;
					}
					this.enableBackNextButtons(false);
				}
			}
		}
		/// <summary>
		/// Resets the domains text box in settings before opening the settings dialog modally.
		/// </summary>
		private void B7AAA(object sender, EventArgs e)
		{
			this.settings.ResetDomainsTextBox();
			this.settings.ShowDialog();
		}
		/// <summary>
		/// Releases one reference to a COM object through Marshal.ReleaseComObject. If that throws,
		/// a message box shows the exception text. GC.Collect runs in finally whether or not the
		/// release succeeded.
		/// </summary>
		private void C7AA1(object comObject)
		{
			try
			{
				Marshal.ReleaseComObject(comObject);
				comObject = null;
			}
			catch (Exception ex)
			{
				comObject = null;
				MessageBox.Show("Unable to release the Object " + ex);
			}
			finally
			{
				GC.Collect();
			}
		}
	}
}

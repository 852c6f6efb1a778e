/*
 * Lets the user edit and check the outgoing mail settings in a Windows Forms dialog. On load it
 * binds the provider list to cbxType, copies the stored MailPars into the controls, may overlay
 * them with values from the shared defaults file, translates captions, and then tries to restore
 * an existing sign-in. The selected type code decides which fields are visible: "1" signs in
 * through EmailClient, "3" through MailSenderGoogle, and other codes use host, port, SSL and
 * password. Save copies the controls back into mailPars, and the sign-in, revoke and test buttons
 * all call Save before they act. The stored password and client secret never reach the boxes: a
 * fixed mask text is shown instead, and a box is written back only when its text differs from that
 * mask.
 */
using ZalviVex.Email;
using System;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Identity.Client;
using BrameNo.Common;
using BrameNo.EHCommon;
using BrameNo.STCommon;

namespace BrameNo
{
	/// <summary>
	/// Keeps the loaded settings, the signed-in client and the defaults read from file in fields,
	/// so the event handlers share state through them.
	/// </summary>
	public class FMailParameters : Form
	{
		private Button btnCancel;

		private Button btnSave;

		/// <summary>
		/// Filled by ReadPars and written by Save; Save creates a new MailPars(false) if this is
		/// still null.
		/// </summary>
		private MailPars mailPars;

		/// <summary>
		/// Created lazily by TrySignIn or btnSignIn_Click from the tenant and client IDs typed at
		/// that moment; once it exists, later edits to those boxes do not rebuild it.
		/// </summary>
		private EmailClient emailClient;

		/// <summary>
		/// The stored password and client secret as ReadPars loaded them; the test send uses them
		/// whenever the matching box still shows the mask text.
		/// </summary>
		private string parPsw = "";
		private string parClientSecret = "";

		/// <summary>
		/// Set to true each time this form creates emailClient.
		/// </summary>
		private bool? delegated;

		private IContainer components;

		private GroupBox groupBox1;

		private TextBox tbxUser;

		private Label lblUser;

		private TextBox tbxHost;

		private Label lblHost;

		private Label lblPort;

		private TextBox pbxPsw;

		private TextBox tbxPort;

		private Label lblPsw;

		private Button btnTestMailPars;

		private CheckBox chxUsernameDifferentThanEmail;

		private TextBox tbxEmail;

		private Label lblEmail;

		private Label lblSSL;

		private CheckBox chxSSL;

		private RichTextBox rtbxInfo;

		private GroupBox groupBox2;

		private Label label5;

		private FlowLayoutPanel flpPriority;

		private RadioButton rbtnHighPriority;

		private RadioButton rbtnNormalPriority;

		private RadioButton rbtnLowPriority;

		private CheckBox chxDeliveryInfo;

		private Panel pnlNotify;

		private Label label4;

		private Label label3;

		private TextBox tbxSendDeliveryInfoTo;

		private CheckBox chxDeliveryNotificationOnDelayed;

		private CheckBox chxDeliveryNotificationOnFailure;

		private CheckBox chxDeliveryNotificationOnSuccess;

		private ToolTip toolTip1;

		private Label lblProvider;

		private ComboBox cbxType;

		private Label lblTenantID;

		private TextBox tbxTenantID;

		private Label lblClientID;

		private TextBox tbxClientID;

		private CheckBox chxSaveToSentItems;

		private Label lblClientSecret;

		private TextBox pbxClientSecret;

		private Button btnSignIn;

		private CheckBox chxSendLargeAttachments;

		private Button btnSaveAsDefaults;

		private Button btnResetDefaults;

		private Button btnRevokeSignIn;

		/// <summary>
		/// The two captions of btnSignIn. btnSignIn_Click compares the button text with
		/// ClearCacheString to choose between signing out and signing in, so the two must differ.
		/// ReadFromFile may replace both with translations.
		/// </summary>
		private string SignInString = "Prisijungti";

		private string ClearCacheString = "Užmiršti prisijungimą";

		/// <summary>
		/// Defaults read by ReadDefaults, one per file line, and copied into the controls by
		/// ResetDefaults; an empty string means nothing was read for that line.
		/// </summary>
		private string defHost = "";

		private string defPort = "";

		private bool defSSL = true;

		private string defPriotity = "";

		private string defType = "";

		private string defClientID = "";

		private string defTenantID = "";

		/// <summary>
		/// Raw text from the defaults file, which ResetDefaults compares case-insensitively with
		/// "true".
		/// </summary>
		private string defSaveToSentItems = "";
		private string defSendLargeAttachments = "";


		/// <summary>
		/// Builds the controls only; the stored values are loaded later, in FMailParameters_Load.
		/// </summary>
		public FMailParameters()
		{
			this.InitializeComponent();
		}

		private async void FMailParameters_Load(object sender, EventArgs e)
		{
			// Each provider entry shows its Key and carries its Value as the type code ("1", "3"
			// and so on) that the rest of the form compares against.
			BindingSource bs = new BindingSource(Providers.GetProviders(), null);

			this.cbxType.DataSource = bs;
			this.cbxType.ValueMember = "Value";
			this.cbxType.DisplayMember = "Key";

			// Starts on the first provider. ReadPars then replaces this with the stored type, and
			// a changed index re-runs ShowHideByType through SelectedIndexChanged.
			this.cbxType.SelectedIndex = 0;

			this.ReadPars();

			// The defaults replace the stored values only when a config file is named but does not
			// exist. Any error while reading is swallowed, so the values from ReadPars stay.
			try
			{
				this.ReadDefaults();
				if (Program.ConfigFile != "" && !File.Exists(Program.ConfigFile))
				{
					this.ResetDefaults();
				}
			}
			catch
			{
			}
			if (File.Exists(Program.TranslationFile))
			{
				this.ReadFromFile();
			}

			this.btnSignIn.Text = this.SignInString;

			if (this.cbxType.SelectedValue != null)
			{
				// With type "1" a silent MSAL sign-in is attempted. With type "3" the Google
				// account is checked, which also clears the email boxes when that check fails.
				if (this.cbxType.SelectedValue.ToString() == "1")
				{
					this.TrySignIn(this.chxSendLargeAttachments.Checked);
				}
				else if (this.cbxType.SelectedValue.ToString() == "3")
				{
					await CheckType3();
				}
			}
		}

		/// <summary>
		/// Copies the def* fields into the controls. An empty or unknown priority selects Normal,
		/// so "", "urgent" and "normal" all end on the Normal button.
		/// </summary>
		private void ResetDefaults()
		{
			try
			{
				this.tbxHost.Text = this.defHost;
				this.tbxPort.Text = this.defPort;
				this.chxSSL.Checked = this.defSSL;
				string uv = this.defPriotity.ToUpper();
				switch (uv)
				{
					case "HIGH":
						this.rbtnHighPriority.Checked = true;
						break;
					case "LOW":
						this.rbtnLowPriority.Checked = true;
						break;
					case "NORMAL":
						this.rbtnNormalPriority.Checked = true;
						break;
					default:
						this.rbtnNormalPriority.Checked = true;
						break;
				}
                // Setting SelectedValue to a type code that is not in the bound list may fail; the
                // inner catch lets the rest of the reset go on.
                try
                {
				    this.cbxType.SelectedValue = this.defType;
                }
                catch
				{
                }
				this.tbxClientID.Text = this.defClientID;
				this.tbxTenantID.Text = this.defTenantID;
				if (this.defSaveToSentItems.ToLower() == "true")
				{
					this.chxSaveToSentItems.Checked = true;
				}
				else
				{
					this.chxSaveToSentItems.Checked = false;
				}
				if (this.defSendLargeAttachments.ToLower() == "true")
				{
					this.chxSendLargeAttachments.Checked = true;
				}
				else
				{
					this.chxSendLargeAttachments.Checked = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Program.AppName);
			}
			
		}

		/// <summary>
		/// Reads up to nine lines in the same order that btnSaveAsDefaults_Click writes them: host,
		/// port, SSL, priority, type, client ID, tenant ID, save-to-sent-items and large
		/// attachments. A shorter file stops early and leaves the remaining def* fields unchanged,
		/// and a missing file changes nothing.
		/// </summary>
		private void ReadDefaults()
		{
			string fileNameNew = Program.DefaultsFile;
			
				if (File.Exists(fileNameNew))
				{
					StreamReader sr = new StreamReader(fileNameNew);
					for (int i = 0; i < 9; i++)
					{
						if (!sr.EndOfStream)
						{
							if (i == 0)
							{
								this.defHost = sr.ReadLine();
							}
							else if (i == 1)
							{
								string readLine = sr.ReadLine();
								try
								{
									
									// Round-trips the port through int.Parse, so " 587" is stored
									// as "587", while a line such as "abc" keeps the previous
									// defPort.
									this.defPort = int.Parse(readLine).ToString();
								}
								catch
								{
								}
							}
							else if (i == 2)
							{
								if (sr.ReadLine() == "true")
								{
									this.defSSL = true;
								}
								else
								{
									this.defSSL = false;
								}
							}
							else if (i == 3)
							{
								this.defPriotity = sr.ReadLine();
							}

							else if (i == 4)
							{
								this.defType = sr.ReadLine();
							}

							else if (i == 5)
							{
								this.defClientID = sr.ReadLine();
							}

							else if (i == 6)
							{
								this.defTenantID = sr.ReadLine();
							}
							
							else if (i == 7)
							{
								this.defSaveToSentItems = sr.ReadLine();
							}

							else if (i == 8)
							{
								this.defSendLargeAttachments = sr.ReadLine();
							}
						}
						else
						{
							break;
						}
					}
					sr.Close();
				}	
		}

		/// <summary>
		/// Looks up each control's Tag in Program.getDictionary() and, on a hit, replaces its Text.
		/// The walk goes only three levels deep: the form's controls, their children and their
		/// grandchildren, for example form → groupBox2 → flpPriority → rbtnHighPriority. Controls
		/// nested deeper, or without a Tag, keep their designer text.
		/// </summary>
		private void ReadFromFile()
		{
			// The form's own Tag is set to "ESC" in InitializeComponent; ToString on a null Tag
			// would throw here.
			string tagIdentificator = this.Tag.ToString();
			string translatedText = "";
			if (Program.getDictionary().TryGetValue(tagIdentificator, out translatedText))
			{
				this.Text = translatedText;
			}
			string translatedTextSignIn = "";
			// These two keys feed the captions that btnSignIn switches between at run time, not
			// just its initial text.
			if (Program.getDictionary().TryGetValue("SIGNIN", out translatedTextSignIn))
			{
				this.SignInString = translatedTextSignIn;
			}
			string translatedTextSignInClearCache = "";
			if (Program.getDictionary().TryGetValue("CLEARSIGNIN", out translatedTextSignInClearCache))
			{
				this.ClearCacheString = translatedTextSignInClearCache;
			}
			foreach (Control ctrl in this.Controls)
			{
				if (ctrl.Tag != null)
				{
					tagIdentificator = ctrl.Tag.ToString();
					translatedText = "";
					if (Program.getDictionary().TryGetValue(tagIdentificator, out translatedText))
					{
						ctrl.Text = translatedText;
					}
					// A tooltip is translated only for controls that already have one, using the
					// key Tag + "_TOOLTIP", for example "DLVNOTIF_TOOLTIP".
					if (this.toolTip1.GetToolTip(ctrl) != "")
					{
						string translatedTextToolTip = "";
						if (Program.getDictionary().TryGetValue(tagIdentificator + "_TOOLTIP", out translatedTextToolTip))
						{
							this.toolTip1.SetToolTip(ctrl, translatedTextToolTip);
						}
					}
				}
				if (ctrl.Controls.Count > 0)
				{
					foreach (Control ctrl1 in ctrl.Controls)
					{
						if (ctrl1.Tag != null)
						{
							tagIdentificator = ctrl1.Tag.ToString();
							translatedText = "";
							if (Program.getDictionary().TryGetValue(tagIdentificator, out translatedText))
							{
								ctrl1.Text = translatedText;
							}
							if (this.toolTip1.GetToolTip(ctrl1) != "")
							{
								string translatedTextToolTip = "";
								if (Program.getDictionary().TryGetValue(tagIdentificator + "_TOOLTIP", out translatedTextToolTip))
								{
									this.toolTip1.SetToolTip(ctrl1, translatedTextToolTip);
								}
							}
						}
						if (ctrl1.Controls.Count > 0)
						{
							foreach (Control ctrl2 in ctrl1.Controls)
							{
								if (ctrl2.Tag != null)
								{
									tagIdentificator = ctrl2.Tag.ToString();
									translatedText = "";
									if (Program.getDictionary().TryGetValue(tagIdentificator, out translatedText))
									{
										ctrl2.Text = translatedText;
									}
									if (this.toolTip1.GetToolTip(ctrl2)!="")
									{
										string translatedTextToolTip = "";
										if (Program.getDictionary().TryGetValue(tagIdentificator + "_TOOLTIP", out translatedTextToolTip))
										{
											this.toolTip1.SetToolTip(ctrl2, translatedTextToolTip);
										}
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Loads the stored settings through new MailPars(true). The real password and client
		/// secret are kept in parPsw and parClientSecret, and their boxes show the mask text only
		/// when a stored value exists.
		/// </summary>
		private void ReadPars()
		{
			this.mailPars = new MailPars(true);
			this.tbxHost.Text = this.mailPars.Host;
			this.tbxPort.Text = this.mailPars.Port.ToString();
			this.tbxEmail.Text = this.mailPars.Email;
			if (mailPars.SSL)
			{
				this.chxSSL.Checked = true;
			}
			else
			{
				this.chxSSL.Checked = false;
			}
			this.tbxUser.Text = this.mailPars.Username;
			this.parPsw = this.mailPars.Psw;
			if (mailPars.Psw != "")
			{
				this.pbxPsw.Text = "blablabla";
			}
			else
			{
				this.pbxPsw.Text = "";
			}
			// When username and email are the same, the username box is locked and then follows
			// the email through tbxEmail_TextChanged.
			if (this.tbxUser.Text != this.tbxEmail.Text)
			{
				this.chxUsernameDifferentThanEmail.Checked = true;
				this.tbxUser.ReadOnly = false;
			}
			else
			{
				this.chxUsernameDifferentThanEmail.Checked = false;
				this.tbxUser.ReadOnly = true;
			}
			// Unknown or empty priorities fall back to Normal, the same as in ResetDefaults.
			string uv = this.mailPars.DefaultPriority.ToUpper();
			switch (uv)
			{
				case "HIGH":
					this.rbtnHighPriority.Checked = true;
					break;
				case "LOW":
					this.rbtnLowPriority.Checked = true;
					break;
				case "NORMAL":
					this.rbtnNormalPriority.Checked = true;
					break;
				default:
					this.rbtnNormalPriority.Checked = true;
					break;
			}

			// Changing the selection here runs ShowHideByType, which for type "1" also calls
			// TrySignIn before the client and tenant boxes below are filled.
			this.cbxType.SelectedValue = this.mailPars.Type;

			this.tbxClientID.Text = this.mailPars.ClientID;
			this.tbxTenantID.Text = this.mailPars.TenantID;
			this.parClientSecret = this.mailPars.ClientSecret;
			if (mailPars.SaveToSentItems)
			{
				this.chxSaveToSentItems.Checked = true;
			}
			else
			{
				this.chxSaveToSentItems.Checked = false;
			}
			if (mailPars.SendLargeAttachments)
			{
				this.chxSendLargeAttachments.Checked = true;
			}
			else
			{
				this.chxSendLargeAttachments.Checked = false;
			}
			if (mailPars.ClientSecret != "")
			{
				this.pbxClientSecret.Text = "blablabla";
			}
			else
			{
				this.pbxClientSecret.Text = "";
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// The dialog closes only after a successful save; a failed save keeps it open with the
			// error already shown.
			if (this.Save())
			{
				this.CloseWindow();
			}
		}

		/// <summary>
		/// Copies every control into mailPars and persists it, returning true on success. A
		/// SystemException is shown to the user and returns false; other exceptions are not caught
		/// here.
		/// </summary>
		private bool Save()
		{
			bool saved = false;
			try
			{
				int port = 25;
				bool ssl = true;
				if (this.chxSSL.Checked)
				{
					ssl = true;
					port = 587;
				}
				else
				{
					ssl = false;
				}
				// A port that will not parse falls back on the SSL box: with SSL checked, "abc"
				// becomes 587, and without SSL it becomes 25.
				try
				{
					port = int.Parse(this.tbxPort.Text);
				}
				catch
				{
					if (this.chxSSL.Checked)
					{
						port = 587;
					}
					else
					{
						port = 25;
					}
				}
				if (this.mailPars == null)
				{
					this.mailPars = new MailPars(false);
				}
				this.mailPars.Host = this.tbxHost.Text;
				this.mailPars.Port = port;
				this.mailPars.SSL = ssl;
				this.mailPars.Email = this.tbxEmail.Text;
				this.mailPars.Username = this.tbxUser.Text;
				string uv = "";
				if (this.rbtnHighPriority.Checked)
				{
					uv = "HIGH";
				}
				else if (this.rbtnLowPriority.Checked)
				{
					uv = "LOW";
				}
				else if (this.rbtnNormalPriority.Checked)
				{
					uv = "NORMAL";
				}
				else
				{
					uv = "";
				}
				this.mailPars.DefaultPriority = uv;

				// With no type selected, "0" is stored.
				if (this.cbxType.SelectedValue != null)
				{
					this.mailPars.Type = this.cbxType.SelectedValue.ToString();
				}
				else
				{
					this.mailPars.Type = "0";
				}
				this.mailPars.ClientID = this.tbxClientID.Text;
				this.mailPars.TenantID = this.tbxTenantID.Text;
				// The stored value is replaced only when the box differs from the mask text, so an
				// untouched box keeps the old password, while an emptied box stores "".
				if (this.pbxPsw.Text != "blablabla")
				{
					this.mailPars.Psw = this.pbxPsw.Text;
				}
				if (this.pbxClientSecret.Text != "blablabla")
				{
					this.mailPars.ClientSecret = this.pbxClientSecret.Text;
				}
				this.mailPars.SaveToSentItems = this.chxSaveToSentItems.Checked;
				this.mailPars.SendLargeAttachments = this.chxSendLargeAttachments.Checked;

				this.mailPars.Save();
				saved = true;
			}
			catch (SystemException ex)
			{
				MessageBox.Show(ex.Message, Program.AppName);
				saved = false;
			}
			return saved;
		}

		private void CloseWindow()
		{
			base.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.CloseWindow();
		}

		/// <summary>
		/// Keeps the username equal to the email for as long as the user has not marked them as
		/// different.
		/// </summary>
		private void tbxEmail_TextChanged(object sender, EventArgs e)
		{
			if (!this.chxUsernameDifferentThanEmail.Checked)
			{
				this.tbxUser.Text = this.tbxEmail.Text;
			}
		}

		/// <summary>
		/// Unchecking the box does not copy the email back at once; the username catches up on the
		/// next edit of the email.
		/// </summary>
		private void chxUsernameDifferentThanEmail_CheckedChanged(object sender, EventArgs e)
		{
			if (this.chxUsernameDifferentThanEmail.Checked)
			{
				this.tbxUser.ReadOnly = false;
			}
			else
			{
				this.tbxUser.ReadOnly = true;
			}
		}

		/// <summary>
		/// Saves first and stops if that fails. Type "3" also needs a successful CheckType3. The
		/// user then confirms a recipient, prefilled with the account email, and a test message is
		/// built from a separate MailPars that takes its values from the controls. Progress arrives
		/// through sendInfo_SendInfoH, and the final result colours rtbxInfo.
		/// </summary>
		private async void btnTestMailPars_Click(object sender, EventArgs e)
		{
				if (this.Save())
				{
				// ServicePointManager.SecurityProtocol is process-wide, so this limits every later
				// connection in the program to TLS 1.2 or 1.3.
				System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls13;
				this.rtbxInfo.Text = "";
					this.rtbxInfo.BackColor = SystemColors.Control;
				string type = "0";
				if (this.cbxType.SelectedValue != null)
				{
					type = this.cbxType.SelectedValue.ToString();
				}
				else
				{
					type = "0";
				}
				bool completed = false;
				if (type == "3")
				{
					completed = await CheckType3();
                }
				else
				{
					completed = true;
				}
				if (completed)
				{
					FInputDialog id = new FInputDialog(Program.TranslateText("STL", "Bandomojo laiško siuntimas"), Program.TranslateText("SEA", "Nurodykite el. pašto adresą, į kurį išsiųsti bandomąjį pranešimą"));
					id.MyInputText = this.tbxEmail.Text;
					// Only a Yes result with MyInput set goes on to sending; any other answer ends
					// without a message in rtbxInfo.
					if (id.ShowDialog() == DialogResult.Yes)
					{
						if (id.MyInput)
						{
							string to = id.MyInputText;
							SendInfo sendInfo = new SendInfo();
							sendInfo.SendInfoH += new SendInfo.SendInfoHandler(this.sendInfo_SendInfoH);
							if (this.cbxType.SelectedValue != null)
							{
								MailPars testMailPars = new MailPars(false);
								testMailPars.Host = this.tbxHost.Text;
								// Takes the port from mailPars, which Save has just filled with
								// the parsed or fallback value, rather than from the raw box text.
								testMailPars.Port = this.mailPars.Port;
								if (this.chxSSL.Checked)
								{
									testMailPars.SSL = true;
								}
								else
								{
									testMailPars.SSL = false;
								}
								testMailPars.Email = this.tbxEmail.Text;
								testMailPars.Username = this.tbxUser.Text;
								// When the box still shows the mask text, the stored value from
								// ReadPars is used instead.
								if (this.pbxPsw.Text != "blablabla")
								{
									testMailPars.Psw = this.pbxPsw.Text;
								}
								else
								{
									testMailPars.Psw = this.parPsw;
								}
								testMailPars.ClientID = this.tbxClientID.Text;
								testMailPars.TenantID = this.tbxTenantID.Text;
								testMailPars.SaveToSentItems = this.chxSaveToSentItems.Checked;
								if (this.pbxClientSecret.Text != "blablabla")
								{
									testMailPars.ClientSecret = this.pbxClientSecret.Text;
								}
								else
								{
									testMailPars.ClientSecret = this.parClientSecret;
								}
								testMailPars.Type = this.cbxType.SelectedValue.ToString();

								MailMsg testMailMsg = new MailMsg();
								testMailMsg.ToList = to;
								testMailMsg.Subject = Program.TranslateText("TMS", "Bandomasis pranešimas") + " - \"" + Program.AppName + "\"";
								testMailMsg.Body = Program.TranslateText("TMB1", "Šis bandomasis pranešimas išsiųstas norint patikrinti") + " \"" + Program.AppName + "\" " + Program.TranslateText("TMB2", "programoje užpildytus el. pašto serverio parametrus");

								string sendResult = await MailSender.SendMailMsg(sendInfo, testMailPars, testMailMsg);

								// A result of "?" leaves rtbxInfo as the SendInfo events last set
								// it. "OK" turns it green and keeps the event text. Any other
								// result replaces the text with that result on pink.
								if (sendResult != "?")
								{
									if (sendResult != "OK")
									{
										this.rtbxInfo.Text = sendResult;
										this.rtbxInfo.BackColor = Color.LightPink;
									}
									else
                            		{
										this.rtbxInfo.BackColor = Color.LightGreen;
									}
								}
							}
							else
							{
								this.rtbxInfo.Text = Program.TranslateText("BADEMAILPARAMETERS", "Blogi prisijungimo parametrai");
								this.rtbxInfo.BackColor = Color.LightPink;
							}
						}
					}
				}
				}
		}

		/// <summary>
		/// Handles progress and account events raised by the mail code. SetEmail events copy the
		/// reported address into both email and user, and an empty address clears them. Other
		/// events show the text coloured by e.OK: green when true, pink when false, and the form's
		/// own background when it is neither.
		/// </summary>
		private void sendInfo_SendInfoH(object sender, BrameNo.EHCommon.EventArgs.SendInfoEventArgs e)
		{
			if (e.SetEmail)
            {
				if (e.Email != "")
				{
					this.tbxUser.Text = e.Email;
					this.tbxEmail.Text = e.Email;
				}
				else
				{
					this.tbxUser.Text = "";
					this.tbxEmail.Text = "";
				}
			}
			else
			{
				if (e.OK == true)
				{
					this.rtbxInfo.Text = e.Text;
					this.rtbxInfo.BackColor = Color.LightGreen;
					// Refresh repaints at once, so each message appears while the awaited send is
					// still running.
					this.rtbxInfo.Refresh();
				}
				else if (e.OK == false)
				{
					this.rtbxInfo.Text = e.Text;
					this.rtbxInfo.BackColor = Color.LightPink;
					this.rtbxInfo.Refresh();
				}
				else
				{
					this.rtbxInfo.Text = e.Text;
					this.rtbxInfo.BackColor = this.BackColor;
					this.rtbxInfo.Refresh();
				}
			}
		}

		private void cbxType_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ShowHideByType();
		}

		/// <summary>
		/// Not awaited by its callers; it does nothing until emailClient has been created.
		/// </summary>
		private async void RemoveCache()
		{
			if (this.emailClient != null)
			{
				await this.emailClient.RemoveAccountsAsync();
			}
		}

		/// <summary>
		/// Shows the fields each provider type uses. Type "1" shows client, tenant, username and
		/// sign-in, and leaves the test button disabled until TrySignIn finds an account. Type "2"
		/// shows client ID, secret, tenant and an editable email. Type "3" shows client ID, secret,
		/// a read-only email, and the sign-in and revoke buttons. Any other code shows host, port,
		/// SSL, password, username and email. Every branch except "1" also clears the MSAL
		/// accounts, and a null selection changes nothing.
		/// </summary>
		private void ShowHideByType()
		{
			string type = "-1";
			if (this.cbxType.SelectedValue != null)
			{
				type = this.cbxType.SelectedValue.ToString();
				string text = type;
				switch (text)
				{
					case "1":
						this.pbxClientSecret.Visible = false;
						this.lblClientSecret.Visible = false;
						this.tbxClientID.Visible = true;
						this.lblClientID.Visible = true;
						this.tbxTenantID.Visible = true;
						this.lblTenantID.Visible = true;
						this.tbxHost.Visible = false;
						this.lblHost.Visible = false;
						this.tbxPort.Visible = false;
						this.lblPort.Visible = false;
						this.pbxPsw.Visible = false;
						this.lblPsw.Visible = false;
						this.chxUsernameDifferentThanEmail.Visible = false;
						this.tbxEmail.Visible = false;
						this.lblEmail.Visible = false;
						this.tbxEmail.ReadOnly = true;
						this.chxSSL.Visible = false;
						this.lblSSL.Visible = false;
						this.tbxUser.Visible = true;
						this.lblUser.Visible = true;
						this.chxSaveToSentItems.Visible = true;
						this.chxSendLargeAttachments.Visible = true;
						this.btnSignIn.Visible = true;
						this.btnTestMailPars.Enabled = false;
						this.btnRevokeSignIn.Visible = false;
						this.TrySignIn(this.chxSendLargeAttachments.Checked);
						return;
					case "2":
						this.pbxClientSecret.Visible = true;
						this.lblClientSecret.Visible = true;
						this.tbxClientID.Visible = true;
						this.lblClientID.Visible = true;
						this.tbxTenantID.Visible = true;
						this.lblTenantID.Visible = true;
						this.tbxHost.Visible = false;
						this.lblHost.Visible = false;
						this.tbxPort.Visible = false;
						this.lblPort.Visible = false;
						this.pbxPsw.Visible = false;
						this.lblPsw.Visible = false;
						this.chxUsernameDifferentThanEmail.Visible = false;
						this.tbxEmail.Visible = true;
						this.lblEmail.Visible = true;
						this.tbxEmail.ReadOnly = false;
						this.chxSSL.Visible = false;
						this.lblSSL.Visible = false;
						this.tbxUser.Visible = false;
						this.lblUser.Visible = false;
						this.chxSaveToSentItems.Visible = true;
						this.chxSendLargeAttachments.Visible = true;
						this.btnSignIn.Visible = false;
						this.btnTestMailPars.Enabled = true;
						this.btnRevokeSignIn.Visible = false;
						this.RemoveCache();
						return;
					case "3":
						this.pbxClientSecret.Visible = true;
						this.lblClientSecret.Visible = true;
						this.tbxClientID.Visible = true;
						this.lblClientID.Visible = true;
						this.tbxTenantID.Visible = false;
						this.lblTenantID.Visible = false;
						this.tbxHost.Visible = false;
						this.lblHost.Visible = false;
						this.tbxPort.Visible = false;
						this.lblPort.Visible = false;
						this.pbxPsw.Visible = false;
						this.lblPsw.Visible = false;
						this.chxUsernameDifferentThanEmail.Visible = false;
						this.tbxEmail.Visible = true;
						this.lblEmail.Visible = true;
						this.tbxEmail.ReadOnly = true;
						this.chxSSL.Visible = false;
						this.lblSSL.Visible = false;
						this.tbxUser.Visible = false;
						this.lblUser.Visible = false;
						this.chxSaveToSentItems.Visible = false;
						this.chxSendLargeAttachments.Visible = false;
						this.btnSignIn.Visible = true;
						this.btnTestMailPars.Enabled = true;
						this.btnRevokeSignIn.Visible = true;
						this.RemoveCache();
						return;
					default:
						this.pbxClientSecret.Visible = false;
						this.lblClientSecret.Visible = false;
						this.tbxClientID.Visible = false;
						this.lblClientID.Visible = false;
						this.tbxTenantID.Visible = false;
						this.lblTenantID.Visible = false;
						this.tbxHost.Visible = true;
						this.lblHost.Visible = true;
						this.tbxPort.Visible = true;
						this.lblPort.Visible = true;
						this.pbxPsw.Visible = true;
						this.lblPsw.Visible = true;
						this.chxUsernameDifferentThanEmail.Visible = true;
						this.tbxEmail.Visible = true;
						this.lblEmail.Visible = true;
						this.tbxEmail.ReadOnly = false;
						this.chxSSL.Visible = true;
						this.lblSSL.Visible = true;
						this.tbxUser.Visible = true;
						this.lblUser.Visible = true;
						this.chxSaveToSentItems.Visible = false;
						this.chxSendLargeAttachments.Visible = false;
						this.btnSignIn.Visible = false;
						this.btnTestMailPars.Enabled = true;
						this.btnRevokeSignIn.Visible = false;
						this.RemoveCache();
						break;
				}
			}
		}

		/// <summary>
		/// Attempts a sign-in without user interaction, but only when both the client ID and the
		/// tenant ID are filled in. If an account is found, its username goes into both boxes, the
		/// button offers sign-out, and the test button is enabled again; if not, the test button
		/// stays disabled.
		/// </summary>
		private async void TrySignIn(bool largeAtt)
		{
			try
			{
				if (this.tbxClientID.Text != "" && this.tbxTenantID.Text != "")
				{
					this.btnTestMailPars.Enabled = false;
					if (this.emailClient == null)
					{
						this.emailClient = new EmailClient();
						this.emailClient.PubInitClient(this.tbxTenantID.Text, this.tbxClientID.Text);
						this.delegated = new bool?(true);
					}
					IAccount account = await this.emailClient.PubTrySignIn(largeAtt);
					if (account != null)
					{
						this.btnSignIn.Text = this.ClearCacheString;
						this.tbxEmail.Text = account.Username;
						this.tbxUser.Text = account.Username;
						this.btnTestMailPars.Enabled = true;
					}
					else
					{
						this.btnSignIn.Text = this.SignInString;
					}
				}
				else
				{
					this.btnSignIn.Text = this.SignInString;
				}
			}
			catch (MsalException ex)
			{
				// An access_denied error is not reported, but it still clears the account boxes;
				// other MSAL errors are shown together with their inner message.
				if (ex.ErrorCode != "access_denied")
				{
					string message = ex.Message;
					if (ex.InnerException != null)
					{
						message += "Error Code: " + ex.ErrorCode + "Inner Exception : " + ex.InnerException.Message;
					}
					MessageBox.Show(message);
				}
				this.tbxUser.Text = "";
				this.tbxEmail.Text = "";
				this.btnTestMailPars.Enabled = false;
			}
		}

		/// <summary>
		/// Saves, then acts by type. Type "3" signs in with Google and saves again so that the
		/// returned address is stored. Other types use the button as a toggle: with the sign-out
		/// caption it removes the accounts and deletes the token cache file; otherwise it runs an
		/// interactive MSAL sign-in.
		/// </summary>
		private async void btnSignIn_Click(object sender, EventArgs e)
		{
			if (this.Save())
			{
				if (this.cbxType.SelectedValue != null && this.cbxType.SelectedValue.ToString() == "3")
				{
					string clientID = this.tbxClientID.Text;
					string clientSecret = "";
					if (this.pbxClientSecret.Text != "blablabla")
					{
						clientSecret = this.pbxClientSecret.Text;
					}
					else
					{
						clientSecret = this.parClientSecret;
					}
					
					string mail = MailSenderGoogle.SignInAccount(clientID, clientSecret);

					// An empty address means the sign-in did not succeed, so sign-in stays
					// available and revoke stays disabled.
					if (mail != "")
					{
						
						this.tbxEmail.Text = mail;
						this.tbxUser.Text = mail;
						this.btnSignIn.Enabled = false;
						this.btnRevokeSignIn.Enabled = true;
					}
					else
					{
						
						this.tbxEmail.Text = "";
						this.tbxUser.Text = "";
						this.btnSignIn.Enabled = true;
						this.btnRevokeSignIn.Enabled = false;
					}
					this.Save();
				}
				else
				{
					if (this.emailClient == null)
					{
						this.emailClient = new EmailClient();
						this.emailClient.PubInitClient(this.tbxTenantID.Text, this.tbxClientID.Text);
						this.delegated = new bool?(true);
					}
					await this.emailClient.GetAccountsAsync();
					if (this.btnSignIn.Text == this.ClearCacheString)
					{
						await this.emailClient.RemoveAccountsAsync();
						// Deleting the cache file makes the next sign-in start without any saved
						// token.
						if (File.Exists(TokenCacheHelper.CacheFilePath))
						{
							File.Delete(TokenCacheHelper.CacheFilePath);
						}
						this.btnSignIn.Text = this.SignInString;
						this.tbxUser.Text = "";
						this.tbxEmail.Text = "";
						this.btnTestMailPars.Enabled = false;
					}
					else
					{
						try
						{
							IAccount account = await this.emailClient.PubSignIn(this.chxSendLargeAttachments.Checked);
							// The caption switches before the account is checked, so even a null
							// account leaves the next click signing out.
							this.btnSignIn.Text = this.ClearCacheString;
							if (account != null)
							{
								this.tbxUser.Text = account.Username;
								this.tbxEmail.Text = account.Username;
								this.btnTestMailPars.Enabled = true;
							}
						}
						catch (MsalException ex)
						{
							if (ex.ErrorCode != "access_denied")
							{
								string message = ex.Message;
								if (ex.InnerException != null)
								{
									message += "Error Code: " + ex.ErrorCode + "Inner Exception : " + ex.InnerException.Message;
								}
								MessageBox.Show(message);
							}
							this.tbxUser.Text = "";
							this.tbxEmail.Text = "";
							this.btnTestMailPars.Enabled = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes the nine lines that ReadDefaults expects, in the same order, overwriting the
		/// defaults file in UTF-8, and then re-reads it so that ResetDefaults uses the new values.
		/// The port is written as typed; a non-numeric port is skipped on the next read.
		/// </summary>
		private void btnSaveAsDefaults_Click(object sender, EventArgs e)
		{
			try
			{
				StreamWriter sw = new StreamWriter(Program.DefaultsFile, false, Encoding.UTF8);
				sw.WriteLine(this.tbxHost.Text);
				sw.WriteLine(this.tbxPort.Text);
				if (this.chxSSL.Checked)
				{
					sw.WriteLine("true");
				}
				else
				{
					sw.WriteLine("false");
				}
				string uv = "";
				if (this.rbtnHighPriority.Checked)
				{
					uv = "HIGH";
				}
				else if (this.rbtnLowPriority.Checked)
				{
					uv = "LOW";
				}
				else if (this.rbtnNormalPriority.Checked)
				{
					uv = "NORMAL";
				}
				else
				{
					uv = "";
				}
				sw.WriteLine(uv);
				string type = "0";
				if (this.cbxType.SelectedValue != null)
				{
					type = this.cbxType.SelectedValue.ToString();
				}
				else
				{
					type = "0";
				}
				sw.WriteLine(type);
				sw.WriteLine(this.tbxClientID.Text);
				sw.WriteLine(this.tbxTenantID.Text);
				if (this.chxSaveToSentItems.Checked)
				{
					sw.WriteLine("true");
				}
				else
				{
					sw.WriteLine("false");
				}
				if (this.chxSendLargeAttachments.Checked)
				{
					sw.WriteLine("true");
				}
				else
				{
					sw.WriteLine("false");
				}
				sw.Close();
				MessageBox.Show(Program.TranslateText("MAILDEFSAVE", "Bendrieji nustatymai išsaugoti faile mailDef.dat, kurį galima kopijuoti visiems vartotojams, kad nereiktų pildyti pasikartojančių parametrų"), Program.AppName);

				this.ReadDefaults();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Program.AppName);
			}
		}

		private void btnResetDefaults_Click(object sender, EventArgs e)
		{
			this.ResetDefaults();
		}

		/// <summary>
		/// Clears the email and username before saving, so the stored address is blank while Google
		/// switches accounts. Events from ChangeAccount may fill the boxes again through
		/// sendInfo_SendInfoH. Afterwards, sign-in is always enabled and revoke disabled.
		/// </summary>
		private async void btnReavokeSignIn_Click(object sender, EventArgs e)
		{
			this.tbxEmail.Text = "";
			this.tbxUser.Text = "";
			if (this.Save())
			{
				{
					string clientID = this.tbxClientID.Text;
					string clientSecret = "";
					if (this.pbxClientSecret.Text != "blablabla")
					{
						clientSecret = this.pbxClientSecret.Text;
					}
					else
					{
						clientSecret = this.parClientSecret;
					}

					SendInfo sendInfo = new SendInfo();
					sendInfo.SendInfoH += new SendInfo.SendInfoHandler(sendInfo_SendInfoH);

					await MailSenderGoogle.ChangeAccount(sendInfo, clientID, clientSecret);
					this.btnSignIn.Enabled = true;
					this.btnRevokeSignIn.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Re-verifies a stored Google sign-in and returns true only when CheckAccount yields a
		/// credential. If the email or username box is empty, nothing is checked and the result is
		/// false, so a type "3" test send stops there. Otherwise both boxes are cleared first and
		/// filled again only with the address that was confirmed.
		/// </summary>
		private async Task<bool> CheckType3()
		{
			bool res = false;

			if (this.tbxEmail.Text != "" && this.tbxUser.Text != "")
			{
				this.tbxEmail.Text = "";
				this.tbxUser.Text = "";
				this.btnSignIn.Enabled = true;
				this.btnRevokeSignIn.Enabled = false;

					string clientID = this.tbxClientID.Text;
					string clientSecret = "";
					if (this.pbxClientSecret.Text != "blablabla")
					{
						clientSecret = this.pbxClientSecret.Text;
					}
					else
					{
						clientSecret = this.parClientSecret;
					}
					SendInfo sendInfo = new SendInfo();
					sendInfo.SendInfoH += new SendInfo.SendInfoHandler(sendInfo_SendInfoH);

					UserCredEmail ucGoogle = await MailSenderGoogle.CheckAccount(sendInfo, clientID, clientSecret);

					if (ucGoogle.UserCredential != null)
					{
						
						this.tbxEmail.Text = ucGoogle.Email;
						this.tbxUser.Text = ucGoogle.Email;
						this.btnSignIn.Enabled = false;
						this.btnRevokeSignIn.Enabled = true;
						res = true;
					}
					else
					{
						
						this.tbxEmail.Text = "";
						this.tbxUser.Text = "";
						this.btnSignIn.Enabled = true;
						this.btnRevokeSignIn.Enabled = false;
						res = false;
					}
			}
			else
			{
				this.btnSignIn.Enabled = true;
				this.btnRevokeSignIn.Enabled = false;
			}
			return res;
		}

		/// <summary>
		/// Disposes the designer container, which owns toolTip1, before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds and lays out the controls and wires their event handlers. The Tag strings set
		/// here are the keys that ReadFromFile translates. pnlNotify starts hidden, and the Normal
		/// priority button starts checked. Save is the accept button and Cancel the cancel button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FMailParameters));
			this.btnCancel = new Button();
			this.btnSave = new Button();
			this.groupBox1 = new GroupBox();
			this.btnRevokeSignIn = new Button();
			this.chxSendLargeAttachments = new CheckBox();
			this.btnSignIn = new Button();
			this.chxSaveToSentItems = new CheckBox();
			this.lblClientSecret = new Label();
			this.pbxClientSecret = new TextBox();
			this.lblTenantID = new Label();
			this.tbxTenantID = new TextBox();
			this.lblClientID = new Label();
			this.tbxClientID = new TextBox();
			this.lblProvider = new Label();
			this.cbxType = new ComboBox();
			this.rtbxInfo = new RichTextBox();
			this.btnTestMailPars = new Button();
			this.chxUsernameDifferentThanEmail = new CheckBox();
			this.tbxEmail = new TextBox();
			this.lblEmail = new Label();
			this.lblSSL = new Label();
			this.chxSSL = new CheckBox();
			this.lblPort = new Label();
			this.pbxPsw = new TextBox();
			this.tbxPort = new TextBox();
			this.lblPsw = new Label();
			this.lblHost = new Label();
			this.tbxHost = new TextBox();
			this.tbxUser = new TextBox();
			this.lblUser = new Label();
			this.groupBox2 = new GroupBox();
			this.flpPriority = new FlowLayoutPanel();
			this.rbtnHighPriority = new RadioButton();
			this.rbtnNormalPriority = new RadioButton();
			this.rbtnLowPriority = new RadioButton();
			this.label5 = new Label();
			this.pnlNotify = new Panel();
			this.chxDeliveryInfo = new CheckBox();
			this.chxDeliveryNotificationOnDelayed = new CheckBox();
			this.chxDeliveryNotificationOnFailure = new CheckBox();
			this.chxDeliveryNotificationOnSuccess = new CheckBox();
			this.label4 = new Label();
			this.label3 = new Label();
			this.tbxSendDeliveryInfoTo = new TextBox();
			this.toolTip1 = new ToolTip(this.components);
			this.btnSaveAsDefaults = new Button();
			this.btnResetDefaults = new Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.flpPriority.SuspendLayout();
			this.pnlNotify.SuspendLayout();
			base.SuspendLayout();
			this.btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
			this.btnCancel.Location = new System.Drawing.Point(591, 581);
			this.btnCancel.Margin = new Padding(4, 3, 4, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(121, 45);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Tag = "CANCEL";
			this.btnCancel.Text = "Atsisakyti";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.btnSave.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
			this.btnSave.Location = new System.Drawing.Point(428, 581);
			this.btnSave.Margin = new Padding(4, 3, 4, 3);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(155, 45);
			this.btnSave.TabIndex = 1;
			this.btnSave.Tag = "SAVE";
			this.btnSave.Text = "Išsaugoti";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.groupBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.btnRevokeSignIn);
			this.groupBox1.Controls.Add(this.chxSendLargeAttachments);
			this.groupBox1.Controls.Add(this.btnSignIn);
			this.groupBox1.Controls.Add(this.chxSaveToSentItems);
			this.groupBox1.Controls.Add(this.lblClientSecret);
			this.groupBox1.Controls.Add(this.pbxClientSecret);
			this.groupBox1.Controls.Add(this.lblTenantID);
			this.groupBox1.Controls.Add(this.tbxTenantID);
			this.groupBox1.Controls.Add(this.lblClientID);
			this.groupBox1.Controls.Add(this.tbxClientID);
			this.groupBox1.Controls.Add(this.lblProvider);
			this.groupBox1.Controls.Add(this.cbxType);
			this.groupBox1.Controls.Add(this.rtbxInfo);
			this.groupBox1.Controls.Add(this.btnTestMailPars);
			this.groupBox1.Controls.Add(this.chxUsernameDifferentThanEmail);
			this.groupBox1.Controls.Add(this.tbxEmail);
			this.groupBox1.Controls.Add(this.lblEmail);
			this.groupBox1.Controls.Add(this.lblSSL);
			this.groupBox1.Controls.Add(this.chxSSL);
			this.groupBox1.Controls.Add(this.lblPort);
			this.groupBox1.Controls.Add(this.pbxPsw);
			this.groupBox1.Controls.Add(this.tbxPort);
			this.groupBox1.Controls.Add(this.lblPsw);
			this.groupBox1.Controls.Add(this.lblHost);
			this.groupBox1.Controls.Add(this.tbxHost);
			this.groupBox1.Controls.Add(this.tbxUser);
			this.groupBox1.Controls.Add(this.lblUser);
			this.groupBox1.Location = new System.Drawing.Point(12, 8);
			this.groupBox1.Margin = new Padding(4, 3, 4, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new Padding(4, 3, 4, 3);
			this.groupBox1.Size = new System.Drawing.Size(703, 505);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Tag = "ESS";
			this.groupBox1.Text = "El. pašto serverio parametrai";
			this.btnRevokeSignIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
			this.btnRevokeSignIn.Location = new System.Drawing.Point(270, 368);
			this.btnRevokeSignIn.Margin = new Padding(4, 3, 4, 3);
			this.btnRevokeSignIn.Name = "btnRevokeSignIn";
			this.btnRevokeSignIn.Size = new System.Drawing.Size(137, 45);
			this.btnRevokeSignIn.TabIndex = 48;
			this.btnRevokeSignIn.Tag = "CLEARSIGNIN";
			this.btnRevokeSignIn.Text = "Panaikinti prisijungimą";
			this.btnRevokeSignIn.UseVisualStyleBackColor = true;
			this.btnRevokeSignIn.Click += new EventHandler(this.btnReavokeSignIn_Click);
			this.chxSendLargeAttachments.AutoSize = true;
			this.chxSendLargeAttachments.Location = new System.Drawing.Point(149, 166);
			this.chxSendLargeAttachments.Margin = new Padding(4, 3, 4, 3);
			this.chxSendLargeAttachments.Name = "chxSendLargeAttachments";
			this.chxSendLargeAttachments.Size = new System.Drawing.Size(368, 19);
			this.chxSendLargeAttachments.TabIndex = 47;
			this.chxSendLargeAttachments.Tag = "SENDLARGEATTACHMENTS";
			this.chxSendLargeAttachments.Text = "Galimybė siųsti didesnius prisegtukus (reikalingi didesni leidimai)";
			this.chxSendLargeAttachments.UseVisualStyleBackColor = true;
			this.btnSignIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
			this.btnSignIn.Location = new System.Drawing.Point(149, 368);
			this.btnSignIn.Margin = new Padding(4, 3, 4, 3);
			this.btnSignIn.Name = "btnSignIn";
			this.btnSignIn.Size = new System.Drawing.Size(118, 45);
			this.btnSignIn.TabIndex = 46;
			this.btnSignIn.Tag = "SIGNIN";
			this.btnSignIn.Text = "Prisijungti";
			this.btnSignIn.UseVisualStyleBackColor = true;
			this.btnSignIn.Click += new EventHandler(this.btnSignIn_Click);
			this.chxSaveToSentItems.AutoSize = true;
			this.chxSaveToSentItems.Location = new System.Drawing.Point(149, 141);
			this.chxSaveToSentItems.Margin = new Padding(4, 3, 4, 3);
			this.chxSaveToSentItems.Name = "chxSaveToSentItems";
			this.chxSaveToSentItems.Size = new System.Drawing.Size(147, 19);
			this.chxSaveToSentItems.TabIndex = 45;
			this.chxSaveToSentItems.Tag = "SAVETOSENTITEMS";
			this.chxSaveToSentItems.Text = "Išsaugoti į \"Sent Items\"";
			this.chxSaveToSentItems.UseVisualStyleBackColor = true;
			this.lblClientSecret.Location = new System.Drawing.Point(5, 115);
			this.lblClientSecret.Margin = new Padding(4, 0, 4, 0);
			this.lblClientSecret.Name = "lblClientSecret";
			this.lblClientSecret.Size = new System.Drawing.Size(138, 15);
			this.lblClientSecret.TabIndex = 44;
			this.lblClientSecret.Tag = "CLIENTSECRET";
			this.lblClientSecret.Text = "Client secret";
			this.lblClientSecret.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.pbxClientSecret.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.pbxClientSecret.Location = new System.Drawing.Point(149, 112);
			this.pbxClientSecret.Margin = new Padding(4, 3, 4, 3);
			this.pbxClientSecret.Name = "pbxClientSecret";
			this.pbxClientSecret.PasswordChar = '*';
			this.pbxClientSecret.Size = new System.Drawing.Size(548, 23);
			this.pbxClientSecret.TabIndex = 43;
			this.lblTenantID.Location = new System.Drawing.Point(5, 86);
			this.lblTenantID.Margin = new Padding(4, 0, 4, 0);
			this.lblTenantID.Name = "lblTenantID";
			this.lblTenantID.Size = new System.Drawing.Size(138, 15);
			this.lblTenantID.TabIndex = 42;
			this.lblTenantID.Tag = "TENANTID";
			this.lblTenantID.Text = "Tenant ID";
			this.lblTenantID.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.tbxTenantID.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.tbxTenantID.Location = new System.Drawing.Point(149, 83);
			this.tbxTenantID.Margin = new Padding(4, 3, 4, 3);
			this.tbxTenantID.Name = "tbxTenantID";
			this.tbxTenantID.Size = new System.Drawing.Size(548, 23);
			this.tbxTenantID.TabIndex = 41;
			this.lblClientID.Location = new System.Drawing.Point(5, 57);
			this.lblClientID.Margin = new Padding(4, 0, 4, 0);
			this.lblClientID.Name = "lblClientID";
			this.lblClientID.Size = new System.Drawing.Size(138, 15);
			this.lblClientID.TabIndex = 40;
			this.lblClientID.Tag = "CLIENTID";
			this.lblClientID.Text = "Client ID";
			this.lblClientID.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.tbxClientID.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.tbxClientID.Location = new System.Drawing.Point(149, 54);
			this.tbxClientID.Margin = new Padding(4, 3, 4, 3);
			this.tbxClientID.Name = "tbxClientID";
			this.tbxClientID.Size = new System.Drawing.Size(548, 23);
			this.tbxClientID.TabIndex = 39;
			this.lblProvider.Location = new System.Drawing.Point(5, 29);
			this.lblProvider.Margin = new Padding(4, 0, 4, 0);
			this.lblProvider.Name = "lblProvider";
			this.lblProvider.Size = new System.Drawing.Size(138, 15);
			this.lblProvider.TabIndex = 38;
			this.lblProvider.Tag = "PROVIDER";
			this.lblProvider.Text = "Tipas";
			this.lblProvider.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.cbxType.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.cbxType.FormattingEnabled = true;
			this.cbxType.Location = new System.Drawing.Point(149, 25);
			this.cbxType.Margin = new Padding(4, 3, 4, 3);
			this.cbxType.Name = "cbxType";
			this.cbxType.Size = new System.Drawing.Size(548, 23);
			this.cbxType.TabIndex = 37;
			this.cbxType.SelectedIndexChanged += new EventHandler(this.cbxType_SelectedIndexChanged);
			this.rtbxInfo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.rtbxInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtbxInfo.Location = new System.Drawing.Point(8, 425);
			this.rtbxInfo.Margin = new Padding(4, 3, 4, 3);
			this.rtbxInfo.Name = "rtbxInfo";
			this.rtbxInfo.ReadOnly = true;
			this.rtbxInfo.Size = new System.Drawing.Size(685, 63);
			this.rtbxInfo.TabIndex = 36;
			this.rtbxInfo.Text = "";
			this.btnTestMailPars.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.btnTestMailPars.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
			this.btnTestMailPars.Location = new System.Drawing.Point(409, 368);
			this.btnTestMailPars.Margin = new Padding(4, 3, 4, 3);
			this.btnTestMailPars.Name = "btnTestMailPars";
			this.btnTestMailPars.Size = new System.Drawing.Size(288, 45);
			this.btnTestMailPars.TabIndex = 7;
			this.btnTestMailPars.Tag = "TRY";
			this.btnTestMailPars.Text = "Išbandyti parametrus";
			this.btnTestMailPars.UseVisualStyleBackColor = true;
			this.btnTestMailPars.Click += new EventHandler(this.btnTestMailPars_Click);
			this.chxUsernameDifferentThanEmail.AutoSize = true;
			this.chxUsernameDifferentThanEmail.Location = new System.Drawing.Point(149, 281);
			this.chxUsernameDifferentThanEmail.Margin = new Padding(4, 3, 4, 3);
			this.chxUsernameDifferentThanEmail.Name = "chxUsernameDifferentThanEmail";
			this.chxUsernameDifferentThanEmail.Size = new System.Drawing.Size(258, 19);
			this.chxUsernameDifferentThanEmail.TabIndex = 4;
			this.chxUsernameDifferentThanEmail.Tag = "DIFF";
			this.chxUsernameDifferentThanEmail.Text = "Vartotojo vardas skiriasi nuo el. pašto adreso";
			this.chxUsernameDifferentThanEmail.UseVisualStyleBackColor = true;
			this.chxUsernameDifferentThanEmail.CheckedChanged += new EventHandler(this.chxUsernameDifferentThanEmail_CheckedChanged);
			this.tbxEmail.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.tbxEmail.Location = new System.Drawing.Point(149, 251);
			this.tbxEmail.Margin = new Padding(4, 3, 4, 3);
			this.tbxEmail.Name = "tbxEmail";
			this.tbxEmail.Size = new System.Drawing.Size(548, 23);
			this.tbxEmail.TabIndex = 3;
			this.tbxEmail.TextChanged += new EventHandler(this.tbxEmail_TextChanged);
			this.lblEmail.Location = new System.Drawing.Point(5, 255);
			this.lblEmail.Margin = new Padding(4, 0, 4, 0);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(138, 15);
			this.lblEmail.TabIndex = 35;
			this.lblEmail.Tag = "EMAIL";
			this.lblEmail.Text = "El. pašto adresas";
			this.lblEmail.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblSSL.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.lblSSL.Location = new System.Drawing.Point(270, 227);
			this.lblSSL.Margin = new Padding(4, 0, 4, 0);
			this.lblSSL.Name = "lblSSL";
			this.lblSSL.Size = new System.Drawing.Size(404, 15);
			this.lblSSL.TabIndex = 34;
			this.lblSSL.Tag = "SSL";
			this.lblSSL.Text = "Ar naudoti SSL?";
			this.lblSSL.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.chxSSL.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.chxSSL.AutoSize = true;
			this.chxSSL.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chxSSL.Location = new System.Drawing.Point(683, 227);
			this.chxSSL.Margin = new Padding(4, 3, 4, 3);
			this.chxSSL.Name = "chxSSL";
			this.chxSSL.Size = new System.Drawing.Size(15, 14);
			this.chxSSL.TabIndex = 2;
			this.chxSSL.UseVisualStyleBackColor = true;
			this.lblPort.Location = new System.Drawing.Point(5, 227);
			this.lblPort.Margin = new Padding(4, 0, 4, 0);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(138, 15);
			this.lblPort.TabIndex = 27;
			this.lblPort.Tag = "PORT";
			this.lblPort.Text = "Prievadas";
			this.lblPort.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.pbxPsw.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.pbxPsw.Location = new System.Drawing.Point(149, 338);
			this.pbxPsw.Margin = new Padding(4, 3, 4, 3);
			this.pbxPsw.Name = "pbxPsw";
			this.pbxPsw.PasswordChar = '*';
			this.pbxPsw.Size = new System.Drawing.Size(548, 23);
			this.pbxPsw.TabIndex = 6;
			this.tbxPort.Location = new System.Drawing.Point(149, 224);
			this.tbxPort.Margin = new Padding(4, 3, 4, 3);
			this.tbxPort.Name = "tbxPort";
			this.tbxPort.Size = new System.Drawing.Size(96, 23);
			this.tbxPort.TabIndex = 1;
			this.lblPsw.Location = new System.Drawing.Point(5, 341);
			this.lblPsw.Margin = new Padding(4, 0, 4, 0);
			this.lblPsw.Name = "lblPsw";
			this.lblPsw.Size = new System.Drawing.Size(138, 15);
			this.lblPsw.TabIndex = 32;
			this.lblPsw.Tag = "PASSWORD";
			this.lblPsw.Text = "Slaptažodis";
			this.lblPsw.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblHost.Location = new System.Drawing.Point(5, 197);
			this.lblHost.Margin = new Padding(4, 0, 4, 0);
			this.lblHost.Name = "lblHost";
			this.lblHost.Size = new System.Drawing.Size(138, 15);
			this.lblHost.TabIndex = 26;
			this.lblHost.Tag = "SERVER";
			this.lblHost.Text = "Serveris";
			this.lblHost.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.tbxHost.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.tbxHost.Location = new System.Drawing.Point(149, 194);
			this.tbxHost.Margin = new Padding(4, 3, 4, 3);
			this.tbxHost.Name = "tbxHost";
			this.tbxHost.Size = new System.Drawing.Size(548, 23);
			this.tbxHost.TabIndex = 0;
			this.tbxUser.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.tbxUser.Location = new System.Drawing.Point(149, 308);
			this.tbxUser.Margin = new Padding(4, 3, 4, 3);
			this.tbxUser.Name = "tbxUser";
			this.tbxUser.ReadOnly = true;
			this.tbxUser.Size = new System.Drawing.Size(548, 23);
			this.tbxUser.TabIndex = 5;
			this.lblUser.Location = new System.Drawing.Point(5, 311);
			this.lblUser.Margin = new Padding(4, 0, 4, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(138, 15);
			this.lblUser.TabIndex = 30;
			this.lblUser.Tag = "USERNAME";
			this.lblUser.Text = "Vartotojas vardas";
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.groupBox2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.groupBox2.Controls.Add(this.flpPriority);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Location = new System.Drawing.Point(12, 520);
			this.groupBox2.Margin = new Padding(4, 3, 4, 3);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new Padding(4, 3, 4, 3);
			this.groupBox2.Size = new System.Drawing.Size(703, 55);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Tag = "GBXDEFAULT";
			this.groupBox2.Text = "Reikšmės pagal nutylėjimą";
			this.flpPriority.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.flpPriority.Controls.Add(this.rbtnHighPriority);
			this.flpPriority.Controls.Add(this.rbtnNormalPriority);
			this.flpPriority.Controls.Add(this.rbtnLowPriority);
			this.flpPriority.Location = new System.Drawing.Point(169, 21);
			this.flpPriority.Margin = new Padding(4, 3, 4, 3);
			this.flpPriority.Name = "flpPriority";
			this.flpPriority.Size = new System.Drawing.Size(527, 27);
			this.flpPriority.TabIndex = 42;
			this.rbtnHighPriority.AutoSize = true;
			this.rbtnHighPriority.Location = new System.Drawing.Point(4, 3);
			this.rbtnHighPriority.Margin = new Padding(4, 3, 4, 3);
			this.rbtnHighPriority.Name = "rbtnHighPriority";
			this.rbtnHighPriority.Size = new System.Drawing.Size(66, 19);
			this.rbtnHighPriority.TabIndex = 0;
			this.rbtnHighPriority.Tag = "PRIORHIGH";
			this.rbtnHighPriority.Text = "Aukštas";
			this.rbtnHighPriority.UseVisualStyleBackColor = true;
			this.rbtnNormalPriority.AutoSize = true;
			this.rbtnNormalPriority.Checked = true;
			this.rbtnNormalPriority.Location = new System.Drawing.Point(78, 3);
			this.rbtnNormalPriority.Margin = new Padding(4, 3, 4, 3);
			this.rbtnNormalPriority.Name = "rbtnNormalPriority";
			this.rbtnNormalPriority.Size = new System.Drawing.Size(77, 19);
			this.rbtnNormalPriority.TabIndex = 1;
			this.rbtnNormalPriority.TabStop = true;
			this.rbtnNormalPriority.Tag = "PRIORNORMAL";
			this.rbtnNormalPriority.Text = "Normalus";
			this.rbtnNormalPriority.UseVisualStyleBackColor = true;
			this.rbtnLowPriority.AutoSize = true;
			this.rbtnLowPriority.Location = new System.Drawing.Point(163, 3);
			this.rbtnLowPriority.Margin = new Padding(4, 3, 4, 3);
			this.rbtnLowPriority.Name = "rbtnLowPriority";
			this.rbtnLowPriority.Size = new System.Drawing.Size(60, 19);
			this.rbtnLowPriority.TabIndex = 2;
			this.rbtnLowPriority.Tag = "PRIORLOW";
			this.rbtnLowPriority.Text = "Žemas";
			this.rbtnLowPriority.UseVisualStyleBackColor = true;
			this.label5.Location = new System.Drawing.Point(13, 27);
			this.label5.Margin = new Padding(4, 0, 4, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(149, 15);
			this.label5.TabIndex = 41;
			this.label5.Tag = "PRIORITY";
			this.label5.Text = "Prioritetas";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.pnlNotify.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.pnlNotify.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlNotify.Controls.Add(this.chxDeliveryInfo);
			this.pnlNotify.Controls.Add(this.chxDeliveryNotificationOnDelayed);
			this.pnlNotify.Controls.Add(this.chxDeliveryNotificationOnFailure);
			this.pnlNotify.Controls.Add(this.chxDeliveryNotificationOnSuccess);
			this.pnlNotify.Controls.Add(this.label4);
			this.pnlNotify.Controls.Add(this.label3);
			this.pnlNotify.Controls.Add(this.tbxSendDeliveryInfoTo);
			this.pnlNotify.Location = new System.Drawing.Point(12, 582);
			this.pnlNotify.Margin = new Padding(4, 3, 4, 3);
			this.pnlNotify.Name = "pnlNotify";
			this.pnlNotify.Size = new System.Drawing.Size(214, 45);
			this.pnlNotify.TabIndex = 53;
			this.pnlNotify.Visible = false;
			this.chxDeliveryInfo.AutoSize = true;
			this.chxDeliveryInfo.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chxDeliveryInfo.Location = new System.Drawing.Point(22, -1);
			this.chxDeliveryInfo.Margin = new Padding(4, 3, 4, 3);
			this.chxDeliveryInfo.Name = "chxDeliveryInfo";
			this.chxDeliveryInfo.Size = new System.Drawing.Size(172, 19);
			this.chxDeliveryInfo.TabIndex = 43;
			this.chxDeliveryInfo.Tag = "DLVNOTIF";
			this.chxDeliveryInfo.Text = "Informuoti apie pristatymą?";
			this.toolTip1.SetToolTip(this.chxDeliveryInfo, "Ne visi mail serveriai palaiko šį funkcionalumą (pavyzdžiui: nepalaiko Gmail, Hotmail)");
			this.chxDeliveryInfo.UseVisualStyleBackColor = true;
			this.chxDeliveryNotificationOnDelayed.AutoSize = true;
			this.chxDeliveryNotificationOnDelayed.Location = new System.Drawing.Point(160, 76);
			this.chxDeliveryNotificationOnDelayed.Margin = new Padding(4, 3, 4, 3);
			this.chxDeliveryNotificationOnDelayed.Name = "chxDeliveryNotificationOnDelayed";
			this.chxDeliveryNotificationOnDelayed.Size = new System.Drawing.Size(160, 19);
			this.chxDeliveryNotificationOnDelayed.TabIndex = 59;
			this.chxDeliveryNotificationOnDelayed.Tag = "DLVNOTIFOP3";
			this.chxDeliveryNotificationOnDelayed.Text = "Atidėto pristatymo atveju";
			this.chxDeliveryNotificationOnDelayed.UseVisualStyleBackColor = true;
			this.chxDeliveryNotificationOnFailure.AutoSize = true;
			this.chxDeliveryNotificationOnFailure.Location = new System.Drawing.Point(160, 57);
			this.chxDeliveryNotificationOnFailure.Margin = new Padding(4, 3, 4, 3);
			this.chxDeliveryNotificationOnFailure.Name = "chxDeliveryNotificationOnFailure";
			this.chxDeliveryNotificationOnFailure.Size = new System.Drawing.Size(188, 19);
			this.chxDeliveryNotificationOnFailure.TabIndex = 58;
			this.chxDeliveryNotificationOnFailure.Tag = "DLVNOTIFOP2";
			this.chxDeliveryNotificationOnFailure.Text = "Nesėkmingo pristatymo atveju";
			this.chxDeliveryNotificationOnFailure.UseVisualStyleBackColor = true;
			this.chxDeliveryNotificationOnSuccess.AutoSize = true;
			this.chxDeliveryNotificationOnSuccess.Location = new System.Drawing.Point(160, 37);
			this.chxDeliveryNotificationOnSuccess.Margin = new Padding(4, 3, 4, 3);
			this.chxDeliveryNotificationOnSuccess.Name = "chxDeliveryNotificationOnSuccess";
			this.chxDeliveryNotificationOnSuccess.Size = new System.Drawing.Size(174, 19);
			this.chxDeliveryNotificationOnSuccess.TabIndex = 57;
			this.chxDeliveryNotificationOnSuccess.Tag = "DLVNOTIFOP1";
			this.chxDeliveryNotificationOnSuccess.Text = "Sėkmingo pristatymo atveju";
			this.chxDeliveryNotificationOnSuccess.UseVisualStyleBackColor = true;
			this.label4.Location = new System.Drawing.Point(-2, 38);
			this.label4.Margin = new Padding(4, 0, 4, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(158, 15);
			this.label4.TabIndex = 56;
			this.label4.Tag = "DLVNOTIFOPTIONS";
			this.label4.Text = "Kokiais atvejais informuoti";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.label3.Location = new System.Drawing.Point(19, 10);
			this.label3.Margin = new Padding(4, 0, 4, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(136, 15);
			this.label3.TabIndex = 54;
			this.label3.Tag = "DLVNOTIFEMAIL";
			this.label3.Text = "Informuoti kitu el. paštu";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.tbxSendDeliveryInfoTo.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.tbxSendDeliveryInfoTo.Location = new System.Drawing.Point(160, 7);
			this.tbxSendDeliveryInfoTo.Margin = new Padding(4, 3, 4, 3);
			this.tbxSendDeliveryInfoTo.Name = "tbxSendDeliveryInfoTo";
			this.tbxSendDeliveryInfoTo.Size = new System.Drawing.Size(44, 23);
			this.tbxSendDeliveryInfoTo.TabIndex = 53;
			this.btnSaveAsDefaults.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.btnSaveAsDefaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
			this.btnSaveAsDefaults.Location = new System.Drawing.Point(12, 581);
			this.btnSaveAsDefaults.Margin = new Padding(4, 3, 4, 3);
			this.btnSaveAsDefaults.Name = "btnSaveAsDefaults";
			this.btnSaveAsDefaults.Size = new System.Drawing.Size(143, 45);
			this.btnSaveAsDefaults.TabIndex = 55;
			this.btnSaveAsDefaults.Tag = "SAVEASDEFAULTS";
			this.btnSaveAsDefaults.Text = "Įsiminti naujiems vartotojams";
			this.btnSaveAsDefaults.UseVisualStyleBackColor = true;
			this.btnSaveAsDefaults.Click += new EventHandler(this.btnSaveAsDefaults_Click);
			this.btnResetDefaults.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.btnResetDefaults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f);
			this.btnResetDefaults.Location = new System.Drawing.Point(159, 581);
			this.btnResetDefaults.Margin = new Padding(4, 3, 4, 3);
			this.btnResetDefaults.Name = "btnResetDefaults";
			this.btnResetDefaults.Size = new System.Drawing.Size(129, 45);
			this.btnResetDefaults.TabIndex = 56;
			this.btnResetDefaults.Tag = "RESETDEFAULTS";
			this.btnResetDefaults.Text = "Atstatyti kaip naujam vartotojui";
			this.btnResetDefaults.UseVisualStyleBackColor = true;
			this.btnResetDefaults.Click += new EventHandler(this.btnResetDefaults_Click);
			base.AcceptButton = this.btnSave;
			base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.btnCancel;
			base.ClientSize = new System.Drawing.Size(726, 640);
			base.Controls.Add(this.btnResetDefaults);
			base.Controls.Add(this.btnSaveAsDefaults);
			base.Controls.Add(this.pnlNotify);
			base.Controls.Add(this.groupBox2);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnSave);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.Margin = new Padding(4, 3, 4, 3);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(581, 540);
			base.Name = "FMailParameters";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			base.Tag = "ESC";
			this.Text = "El. pašto parametrų konfigūravimas";
			base.Load += new EventHandler(this.FMailParameters_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.flpPriority.ResumeLayout(false);
			this.flpPriority.PerformLayout();
			this.pnlNotify.ResumeLayout(false);
			this.pnlNotify.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}

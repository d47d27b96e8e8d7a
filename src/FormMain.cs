/*
 * Main window of the back-office application. On load it shows the login dialog, then RefreshForm
 * enables each menu item by testing the logged-in operator's grant flags with HasSomeGrant. Each
 * menu handler opens one modal dialog between SetWorking(true) and SetWorking(false). The operator
 * lives in the static Program.Operator, which login and logout replace, so RefreshForm must run
 * after every change to it. A timer tick starts a worker thread that waits while the shared
 * _isWorking flag is set and then checks for pending web-user requests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Web;
using System.Windows.Forms;
using POLibrary.Model;
using POLibrary.Model.DataAccessLayer;
using EldaVio.Browser;
using TCS.Desk.Code;
using TCS.Desk.Code.Enums;
using TCS.Desk.Code.Utils;

namespace EldaVio
{
	public class FormMain : Form
	{
			#region Controller
			/// <summary>
			/// The bool returned by DoLogin is not used here; RefreshForm works from whatever
			/// operator the login dialog left in Program.Operator.
			/// </summary>
			private void mnuLogin_Click(object sender, EventArgs e)
			{
					SetWorking(true);

					DoLogin();
					RefreshForm();

					SetWorking(false);
			}

			/// <summary>
			/// Logout replaces the shared operator with a newly constructed CMDDATOperator rather
			/// than clearing its fields. RefreshForm then recomputes every menu from that object
			/// and reads UserName.Length, so the default operator needs a non-null UserName for
			/// that call not to throw.
			/// </summary>
			private void mnuLogout_Click(object sender, EventArgs e)
			{
					SetWorking(true);

					// Operatore di default
					Program.Operator = new CMDDATOperator();

					RefreshForm();

					SetWorking(false);
			}

			/// <summary>
			/// Both the Chiudi menu item and the mmbExit toolbar button are wired to this handler.
			/// Application.Exit returns to the caller, so the SetWorking(false) after it still
			/// runs.
			/// </summary>
			private void mnuExit_Click(object sender, EventArgs e)
			{
					SetWorking(true);

					Application.Exit();

					SetWorking(false);
			}


			private void mnuUserManage_Click(object sender, EventArgs e)
			{
					SetWorking(true);

					// Id 0 with read-and-update mode; UserRequestCheck opens the same dialog in
					// the same way when pending requests are found.
					FormUserManager fUserManager = new FormUserManager(0, CMDGUIFormMode.READ_DATA_AND_UPDATE);
					// ShowDialog blocks until the dialog closes, so _isWorking stays true for the
					// whole time the dialog is open and a concurrent UserActivator keeps waiting;
					// every handler below follows this same bracket.
					fUserManager.ShowDialog();

					SetWorking(false);
			}


			/// <summary>
			/// RefreshForm sets this item's Visible to false, so it does not appear in the menu.
			/// </summary>
			private void mnuUserDeviceManage_Click(object sender, EventArgs e)
			{
				SetWorking(true);

				FormUserDeviceManager fUserDeviceManager = new FormUserDeviceManager(string.Empty, CMDGUIFormMode.READ_DATA_AND_UPDATE);
				fUserDeviceManager.ShowDialog();

				SetWorking(false);
			}

			private void mnuWebStatistic_Click(object sender, EventArgs e)
			{
				SetWorking(true);

				// Opened read-only with an empty string as its key.
				FormWebStatistics fWebStatistics= new FormWebStatistics(string.Empty, CMDGUIFormMode.READ_DATA_ONLY);
				fWebStatistics.ShowDialog();

				SetWorking(false);
		}

			private void mnuGestioneCorsiManage_Click(object sender, EventArgs e)
			{
					SetWorking(true);

					// The menu item for this handler is enabled only for the ANC_MANAGER grant.
					FormANCBrowser fANCBrowser = new FormANCBrowser(0, CMDGUIFormMode.READ_DATA_ONLY);
					fANCBrowser.ShowDialog();

					SetWorking(false);
			}

			private void mnuLoadExcel_Click(object sender, EventArgs e)
			{
					SetWorking(true);

					// LoadExcel catches and reports its own exceptions, so the flag is always
					// reset here.
					LoadExcel();

					SetWorking(false);
			}

			private void mnuSendMDB_Click(object sender, EventArgs e)
			{
					SetWorking(true);

					// The FTP settings are read from Program.Configuration at each click, so the
					// dialog receives whatever values the configuration holds at that moment.
					FormFTP fFTP = new FormFTP(Program.Configuration.FTPMDBServer, Program.Configuration.FTPMDBUsername, Program.Configuration.FTPMDBPassword, Program.Configuration.FTPMDBSubfolder, Program.Configuration.ExportCatalog);
					fFTP.ShowDialog();

					SetWorking(false);
			}

			private void mnuQueryBrowse_Click(object sender, EventArgs e)
			{
					SetWorking(true);

					// The menu item for this handler is gated by the QUERY_BROWSER grant.
					FormQueryBrowser fQueryBrowser = new FormQueryBrowser(0, CMDGUIFormMode.READ_DATA_ONLY);
					fQueryBrowser.ShowDialog();

					SetWorking(false);
			}

			private void mnuPictureDownload_Click(object sender, EventArgs e)
			{
			  
			}

			private void mnuConfig_Click(object sender, EventArgs e)
			{
					SetWorking(true);

					// Reached both from the Strumenti menu and from the mmbConfig toolbar button;
					// the menu item needs CMD_MANAGER, while RefreshForm never changes the toolbar
					// button's state.
					FormConfiguration fConfiguration = new FormConfiguration();
					fConfiguration.ShowDialog();

					SetWorking(false);
			}


			private void mnuOperatorManage_Click(object sender, EventArgs e)
			{
					SetWorking(true);

					// Operator manager opened with an empty string key in read-and-update mode;
					// gated by OPERATOR_MANAGER.
					FormOperatorManager fOperatorManager = new FormOperatorManager(string.Empty, CMDGUIFormMode.READ_DATA_AND_UPDATE);
					fOperatorManager.ShowDialog();

					SetWorking(false);
			}

			private void mnuHelp_Click(object sender, EventArgs e)
			{
					SetWorking(true);

					// Shared by the Aiuto menu item (F1 shortcut) and the mmbHelp toolbar button;
					// it reports a fixed message through LogUtils instead of opening a dialog.
					LogUtils.Instance.ReportError("Funzione non implementata", null);

					SetWorking(false);
			}

			/// <summary>
			/// The order matters: window state and environment label first, then the login dialog,
			/// then RefreshForm, and only then the grant check for FormSO, because that check must
			/// read the operator the login produced.
			/// </summary>
			private void FormMain_Load(object sender, EventArgs e)
			{
					// Maximized
					WindowState = Program.Configuration.StartMaximized ? FormWindowState.Maximized : FormWindowState.Normal;

					lblEnvironment.Visible = true;
					// The label is cleared before it is composed, so the designer text "Ambiente
					// di Prova" is never shown. In a test environment the text becomes
					// "LABORATORIO" followed directly by EnvironmentDescription(), with no
					// separator; otherwise it is the description alone.
					lblEnvironment.Text = "";

					if (CMDCommon.isTestEnvironment())
									lblEnvironment.Text = "LABORATORIO";


					lblEnvironment.Text = lblEnvironment.Text + CMDCommon.EnvironmentDescription();

					// The login dialog runs before any menu state is computed; RefreshForm then
					// sets the menus and runs the first pending-request check.
					DoLogin();
					RefreshForm();



					//APRE PARTE PUBBLICA - AREA SO SE ATTIVA LA RELATIVA GRANT

					if (Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.BACKOFFICE_SO)))
					{
							// Operators holding BACKOFFICE_SO see this dialog straight after
							// login; it is the same dialog the Area S.O. item opens, here without
							// the SetWorking bracket.
							FormSO fPublicMessage = new FormSO(0, CMDGUIFormMode.READ_DATA_ONLY);
							fPublicMessage.ShowDialog();
					}

			}

			private void tmrUserRequest_Tick(object sender, EventArgs e)
			{
					// Each tick starts a new thread running UserActivator, which disables the
					// timer first so that further ticks do not start more threads while a check is
					// pending.
					System.Threading.Thread trdCheck = new System.Threading.Thread(new ThreadStart(UserActivator));
					// A foreground thread keeps the process alive until it finishes, so a check in
					// progress, including any dialog it opened, can outlast the main window.
					trdCheck.IsBackground = false;
					// The apartment state must be set before Start; STA is what WinForms needs for
					// the message box and the user manager form that UserRequestCheck may show on
					// this thread.
					trdCheck.SetApartmentState(System.Threading.ApartmentState.STA);
					trdCheck.Start();
			}
			#endregion

			#region Method
			/// <summary>
			/// Resets the shared operator to a default object and passes the static field by ref to
			/// FormLogin, so the dialog can replace the instance itself. It returns true when the
			/// resulting operator has a non-zero UserGrant.
			/// </summary>
			private bool DoLogin()
			{
					Program.Operator = new CMDDATOperator();
					FormLogin fLogin = new FormLogin(ref Program.Operator);
					// ShowDialog(this) makes the main form the owner, so the login dialog stays on
					// top of it and blocks it.
					fLogin.ShowDialog(this);

					// Any non-zero grant mask counts as a successful login; a default operator is
					// expected to carry zero.
					return Program.Operator.UserGrant != 0;
			}

			/// <summary>
			/// Runs on the worker thread started by tmrUserRequest_Tick. It waits until no handler
			/// has _isWorking set, runs one pending-request check inside its own SetWorking
			/// bracket, then re-enables the timer. Example: if a dialog stays open for 10 seconds,
			/// the loop sleeps four times, about 12 seconds, before the check runs.
			/// </summary>
			private void UserActivator()
			{
					// Disabilita Timers
					tmrUserRequest.Enabled = false;

					// IDLE
					while (_isWorking)
					{
							// DoEvents pumps the message queue of the current thread, which here
							// is the worker thread, not the UI thread.
							System.Windows.Forms.Application.DoEvents();
							// The 3000 ms sleep is the polling step, so a flag cleared mid-sleep
							// is noticed up to three seconds later.
							System.Threading.Thread.Sleep(3000);
					}

					// Setting the flag makes any other UserActivator that starts meanwhile wait
					// until this check and its possible dialog are finished.
					SetWorking(true);
					UserRequestCheck();
					SetWorking(false);

					// Abilita Timers
					tmrUserRequest.Enabled = true;
			}

			private void CreateJpg()
			{
			}

			private void CreatePDF()
			{

			}

			/// <summary>
			/// Asks for one Excel file, reads it fully into memory and stops. A cancelled dialog
			/// returns with nothing read, and any exception, such as a missing or locked file, is
			/// reported through LogUtils and not rethrown.
			/// </summary>
			private void LoadExcel()
			{
					try
					{
							OpenFileDialog dia = new OpenFileDialog();
							// The filter lists .xls and .xlsx first and an all-files entry ("Tutti
							// i tipi") second, so the user can still pick another extension.
							dia.Filter = "Excel Files|*.xls;*.xlsx|Tutti i tipi|*.*";
							dia.DefaultExt = "*.xls;*.xlsx";
							dia.Multiselect = false;

							DialogResult diaResult = dia.ShowDialog(this);
							// The file name and the dialog result are taken before Dispose so that
							// both remain available after the dialog is released.
							string strFilename = dia.FileName;
							dia.Dispose();

							// Any result other than OK, for example Cancel or closing the window,
							// leaves without reading a file.
							if (diaResult != DialogResult.OK) return;

							// ReadAllBytes loads the whole file at once, so the memory used grows
							// with the file size.
							byte[] fileData = File.ReadAllBytes(strFilename);
					}
					catch (Exception exc)
					{
							LogUtils.Instance.ReportError(exc);
					}
			}

			/// <summary>
			/// Only operators with the USER_MANAGER grant are checked. For them,
			/// CMDSYNManager.UserGet is called with a fixed argument list, mostly empty strings,
			/// zeros and DateTime.MinValue, ending in -1, -1, 1, -1. Any returned row triggers a
			/// Yes/No prompt, and Yes opens the user manager. Exceptions from the query or the
			/// dialog are logged and swallowed.
			/// </summary>
			private void UserRequestCheck()
			{
					try
					{
							// The table stays null for operators without the grant, and that skips
							// all further steps.
							DataTable dtblRequest = null;

							if (Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.USER_MANAGER)))
							{
									//Verifica utenti 
									dtblRequest = CMDSYNManager.UserGet(0, string.Empty, string.Empty, string.Empty, 0, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, DateTime.MinValue, DateTime.MinValue, string.Empty, string.Empty, string.Empty, 0, 0, 0, 0, string.Empty, string.Empty, string.Empty, string.Empty, -1, -1, 1, -1);
									// A null table and a table with zero rows are both treated as
									// having no pending requests, so no prompt is shown.
									if (dtblRequest != null)
									{
											if (dtblRequest.Rows.Count > 0)
											{
													// string.Format with no arguments just returns the
													// text. Button1 (Yes) is the default, so pressing
													// Enter opens the manager. When this runs from the
													// timer path, the prompt and the dialog are created
													// on the worker thread.
													if (MessageBox.Show(string.Format("Attenzione!\nSono state rilevate nuove richieste di uso del web da parte di utenti.\n\nVuoi procedere con la verifica?"), "Informazione", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
													{
															FormUserManager fUserManager = new FormUserManager(0, CMDGUIFormMode.READ_DATA_AND_UPDATE);
															fUserManager.ShowDialog();
													}
											}
									}
							}
					}
					catch (Exception exc)
					{
							LogUtils.Instance.ReportError(exc);
					}
			}

			/// <summary>
			/// Writes the shared flag that UserActivator polls. It is a plain bool, not a counter:
			/// a false from any caller clears it, even when another caller set it true earlier and
			/// is still inside its dialog.
			/// </summary>
			private void SetWorking(bool isWorking)
			{

					try
					{
							_isWorking = isWorking;
					}
					catch (Exception exc)
					{
							LogUtils.Instance.ReportError(exc.Message, null);
					}
			}

			/// <summary>
			/// Recomputes the whole menu state from Program.Operator. Login and logout depend on
			/// the length of UserName, and most other items depend on one grant value converted to
			/// int and passed to HasSomeGrant. It ends by disabling the timer and running the
			/// pending-request check on the UI thread.
			/// </summary>
			private void RefreshForm()
			{
					// Login/ Logout
					mnuLogin.Enabled = Program.Operator.UserName.Length == 0;
					// Exactly one of Login and Logout is enabled, because both depend on the same
					// length, zero or greater than zero.
					mnuLogout.Enabled = Program.Operator.UserName.Length > 0;
					mnuExit.Enabled = true;

					//Dispositivi Web
					mnuUserDeviceManage.Visible = false;

					//Gestione Utente
					mnuUserManage.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.USER_MANAGER));

					// The parent newsletter menu is given the two grant flags combined with
					// bitwise OR as a single value. Its children are gated separately: three on
					// NEWSLETTER_USER and the fourth on NEWSLETTER_COMMISSIONE10_MANAGER. A
					// disabled parent hides its children from the menu whatever their own state.
					gestioneNewsLetterToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(
							Convert.ToInt32(CMDUser.Field.UserGrant.NEWSLETTER_USER | CMDUser.Field.UserGrant.NEWSLETTER_COMMISSIONE10_MANAGER)
					);

					utentiToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.NEWSLETTER_USER));
					newsletterToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.NEWSLETTER_USER));
					appPushNotificationToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.NEWSLETTER_USER));
					// This item sits in the Gestione Web menu but is gated by USER_MANAGER, not by
					// a newsletter grant.
					gestioneInvioBollettiniToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.USER_MANAGER));

					// Web Manager
					mnuWebManager.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.WEB_MANAGER));

					// COntenuti di CMD
					gestioneFileToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.FILE_MANAGER));
					// Each content item below is gated by its own grant; the handlers for these
					// items all open FormMessageSpoolerBrowser with different message types.
					gestioneNewsToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.NEWS_MANAGER));
					gestioneNormativeToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.REGULATIONS_MANAGER));
					gestionePrimoPianoToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.FRONTPAGE_MANAGER));
					gestioneCircolariToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.CIRCULAR_MANAGER));
					scuolaMedicaToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.MEDICAL_SCHOOL_MANAGER));
					messaggiInPrimaPaginaToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.FRONTPAGE_MESSAGE_MANAGER));
					richiestePECToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.PEC_MANAGER));
					// Only the Trasparenza parent is gated here; its eleven sub-items are not set
					// individually, so they follow whatever Enabled state they already had.
					trasparenzaToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.TRANSPARENCY_MANAGER));
					farmacoVigilanzaToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.MED_PHARM_WINDOW_MANAGER));
					// Gates the ECM parent; its three children (Informazioni, FAQ, FAD) have no
					// grant check of their own.
					informazioniECMToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.ECM_MANAGER));
					// Gates the Gestione Stampa parent, which holds the three magazine items.
					gestioneStampaToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.MAGAZINE_MANAGER));
					newsletterCommissioneN10ToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.NEWSLETTER_COMMISSIONE10_MANAGER));
					gestioneCasiCliniciToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.CLINICAL_CASES_MANAGER));


					// Corsi
					mnuGestioneCorsiManage.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.ANC_MANAGER));
					// Gestione S.O. needs SO_MANAGER, while Area S.O. below needs BACKOFFICE_SO,
					// the same grant FormMain_Load tests before showing FormSO.
					gestioneSOToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.SO_MANAGER));
					areaSOToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.BACKOFFICE_SO));

					mnuQueryBrowse.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.QUERY_BROWSER));
					mnuWebStatistic.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.WEBSTATISTICS_MANAGER));

					// Strumenti
					mnuConfig.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.CMD_MANAGER));
					mnuOperatorManage.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.OPERATOR_MANAGER));

					//Iscritti
					anagraficaIscrittiToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.ISCRITTI_MANAGER));
					smartCardToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.SMARTCARD_MANAGER));
					// Gates the Dati FNOMCeO parent, which holds both import items.
					datiFNOMCToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant( Convert.ToInt32(CMDUser.Field.UserGrant.ETF_MANAGER));
					segnalazioniAbusiToolStripMenuItem.Enabled = Program.Operator.HasSomeGrant(Convert.ToInt32(CMDUser.Field.UserGrant.SEGNALAZIONI_ABUSI));

					//CERTIFICATI CO.GE.A.P.S
					certificatiCoGeAPSToolStripMenuItem.Enabled = false;




					// Verifica nuovi utenti
					tmrUserRequest.Enabled = false;
					// Runs synchronously on the UI thread, so right after a login or logout a
					// USER_MANAGER operator may get the pending-request prompt at once. The timer
					// is disabled just before this call, and nothing in RefreshForm enables it
					// again.
					UserRequestCheck();
			}
			#endregion

			#region Members
			/// <summary>
			/// Starts as true; the constructor sets it true and then false around
			/// InitializeComponent, so it is false once the form is built. It is written by UI
			/// handlers and read by the UserActivator worker thread.
			/// </summary>
			private bool _isWorking = true;
			/// <summary>
			/// Created by InitializeComponent and owns the timer; Dispose releases it.
			/// </summary>
			private System.ComponentModel.IContainer components = null;
			#endregion

		public FormMain()
		{
			SetWorking(true);
			this.InitializeComponent();
			// After this point _isWorking is false, so the form is ready before Load runs.
			SetWorking(false);
		}

		private void newsletterToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// The category filter is the decimal values of NEWSLETTER_STANDARD and UNSPECIFIED
			// joined by a comma with no spaces; the Commissione 10 handler passes a single value
			// instead.
			FormNewsLetterSpoolerBrowser fNewsLetter = new FormNewsLetterSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, ((int)CMDDATNewsSpooler.Field.SpoolerCategory.NEWSLETTER_STANDARD).ToString() + "," + ((int)CMDDATNewsSpooler.Field.SpoolerCategory.UNSPECIFIED).ToString());

			fNewsLetter.ShowDialog();

			SetWorking(false);
		}

		private void utentiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// Newsletter users browser, enabled by NEWSLETTER_USER.
			FormNLUBrowser fNLUBrowser = new FormNLUBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE);
			fNLUBrowser.ShowDialog();

			SetWorking(false);
		}

		private void gestioneFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// File browser, gated by FILE_MANAGER in RefreshForm.
			FormCMDFileBrowser fCMDFileBrowser = new FormCMDFileBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE);

			fCMDFileBrowser.ShowDialog();

			SetWorking(false);
		}

		private void gestioneNewsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// The handlers from here on that open FormMessageSpoolerBrowser differ only in the
			// CMDDATMessageSpooler.MessageType they pass, which must match the menu item wired to
			// them in InitializeComponent.
			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_NEWS);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void gestioneNormativeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_REGULATIONS);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void gestionePrimoPianoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_FRONTPAGE);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void gestioneCircolariToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_CIRCULARS);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		/// <summary>
		/// The designer wires scuolaMedicaToolStripMenuItem to this handler, whose name differs
		/// from the field name.
		/// </summary>
		private void gestioneScuolaMedicaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_MEDICAL_SCHOOL);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void mnuUser_Click(object sender, EventArgs e)
		{

		}

		private void mnuWebManager_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Funzione Attualmente non disponibile");
		}


		/// <summary>
		/// The _1 suffix is part of the name the designer wires to gestioneSOToolStripMenuItem;
		/// renaming the method means updating that wiring too.
		/// </summary>
		private void gestioneSOToolStripMenuItem_Click_1(object sender, EventArgs e)
		{
			SetWorking(true);

			FormASOBrowser fASOBrowser = new FormASOBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE);
			fASOBrowser.ShowDialog();

			SetWorking(false);
		}



		private void importaDaFileExcelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// Reached from "Importa da file Excel" under Dati FNOMCeO, gated through the
			// ETF_MANAGER parent.
			FormETFImport fETFImport = new FormETFImport();
			fETFImport.ShowDialog();

			SetWorking(false);
		}

		private void importaIscrittiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// Reached from "Importa Iscritti" under the same parent.
			FormIAMImport fIAMImport = new FormIAMImport();
			fIAMImport.ShowDialog();

			SetWorking(false);
		}

		private void messaggiInPrimaPaginaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// Front-page messages are opened read-only, unlike the spooler browsers, which are
			// opened read-and-update.
			FormCMDFirstMessageBrowser fFormCMDFirstMessageBrowser = new FormCMDFirstMessageBrowser(0, CMDGUIFormMode.READ_DATA_ONLY);
			fFormCMDFirstMessageBrowser.ShowDialog();

			SetWorking(false);
		}

		private void anagraficaIscrittiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// Opened with no arguments; gated by ISCRITTI_MANAGER.
			FormIAMBrowse fIAMBrowse = new FormIAMBrowse();
			fIAMBrowse.ShowDialog();

			SetWorking(false);
		}

		private void richiestePECToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// PEC requests browser, read-only, gated by PEC_MANAGER.
			FormPECBrowser fPECBrowser = new FormPECBrowser(0, CMDGUIFormMode.READ_DATA_ONLY);
			fPECBrowser.ShowDialog();

			SetWorking(false);
		}

		private void smartCardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// Smart card browser, read-only, gated by SMARTCARD_MANAGER.
			FormUserCardBrowser fUserCardBrowser = new FormUserCardBrowser(0, CMDGUIFormMode.READ_DATA_ONLY);
			fUserCardBrowser.ShowDialog();

			SetWorking(false);
		}

		private void farmacoVigilanzaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_PHARMA_VIGILANCE);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void consulenzeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// The Trasparenza handlers below map item captions to message types: Consulenze to
			// CONSULTATIONS, Personale to PERSONNEL, Concorsi to COMPETITIONS.
			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_TRANSPARENCY_CONSULTATIONS);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void personaleToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_TRANSPARENCY_PERSONNEL);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void concorsiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_TRANSPARENCY_COMPETITIONS);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void performanceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// The item named performance is captioned "Altri Contenuti Corruzione" and passes
			// CMD_TRANSPARENCY_OTHER_CONTENTS.
			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_TRANSPARENCY_OTHER_CONTENTS);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void attivitàEProcedureToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_TRANSPARENCY_WORK_ACTIVITIES);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void regolamentToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// The item named regolament is captioned "Disposizioni Generali" and passes
			// CMD_TRANSPARENCY_GENERAL_RULES.
			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_TRANSPARENCY_GENERAL_RULES);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void provvedimentiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_TRANSPARENCY_MEASURES);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void gareToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// Gare passes CMD_TRANSPARENCY_COMPETITION, in the singular, which is a different
			// member from CMD_TRANSPARENCY_COMPETITIONS used by Concorsi.
			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_TRANSPARENCY_COMPETITION);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void bilanciToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_TRANSPARENCY_BALANCE_SHEET);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void immobiliToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_TRANSPARENCY_REAL_ESTATE);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void informazioniToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// The three ECM sub-items pass CMD_ECM_INFO, CMD_ECM_FAQ and CMD_ECM_FAD respectively.
			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_ECM_INFO);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void fAQToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_ECM_FAQ);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void gestioneCasiCliniciToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// Gated by CLINICAL_CASES_MANAGER in RefreshForm.
			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_CLINICAL_CASES);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		/// <summary>
		/// RefreshForm sets this item's Enabled to false for every operator, so its click does not
		/// fire from the menu.
		/// </summary>
		private void certificatiCoGeAPSToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormECMCertificates fECMCertificates = new FormECMCertificates();
			fECMCertificates.ShowDialog();

			SetWorking(false);
		}

		private void rivistaScuolaMedicaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// The three Gestione Stampa items pass CMD_MAGAZINE, CMD_MAGAZINE_SALERNO and
			// CMD_MAGAZINE_OTHER.
			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_MAGAZINE);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void rivistaSalernoMedicaToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_MAGAZINE_SALERNO);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void fADToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_ECM_FAD);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void archivioDocumentaleToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void organiIstituzionaliToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// Organi Istituzionali sits under Trasparenza but passes CMD_INSTITUTIONAL_BODIES,
			// which is not one of the CMD_TRANSPARENCY_ members.
			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_INSTITUTIONAL_BODIES);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);

		}

		private void altrePubblicazioniToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_MAGAZINE_OTHER);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void mnuTools_Click(object sender, EventArgs e)
		{

		}

		private void areaSOToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// Same dialog and mode as the one FormMain_Load shows to BACKOFFICE_SO holders, but
			// here inside the SetWorking bracket.
			FormSO fPublicMessage = new FormSO(0, CMDGUIFormMode.READ_DATA_ONLY);
			fPublicMessage.ShowDialog();

			SetWorking(false);
		}

		private void appPushNotificationToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// App push notification browser, enabled by NEWSLETTER_USER like the other newsletter
			// items.
			FormNotificationSpoolerBrowser fNotificationSpoolerBrowser = new FormNotificationSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE);

			fNotificationSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void pagineDiRaccordoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// The two site-page items sit under mnuWebManager, so they are available only when its
			// WEB_MANAGER grant enables the parent.
			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_HTML_PAGE);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void pagineDiMenuToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			FormMessageSpoolerBrowser fMessageSpoolerBrowser = new FormMessageSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, CMDDATMessageSpooler.MessageType.CMD_WEB_SITE_MENU);

			fMessageSpoolerBrowser.ShowDialog();

			SetWorking(false);
		}

		private void segnalazioniAbusiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// Opened in read-and-update mode with false as its third argument; gated by
			// SEGNALAZIONI_ABUSI.
			FormSegnalazioneAbusiviBrowser fFormSegnalazioneAbusiviBrowser = new FormSegnalazioneAbusiviBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, false);

			fFormSegnalazioneAbusiviBrowser.ShowDialog();

			SetWorking(false);
		}

		private void newsletterCommissioneN10ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// Passes the decimal value of NEWSLETTER_NCMD_CMG10 alone as the category filter.
			FormNewsLetterSpoolerBrowser fNewsLetter = new FormNewsLetterSpoolerBrowser(0, CMDGUIFormMode.READ_DATA_AND_UPDATE, ((int)CMDDATNewsSpooler.Field.SpoolerCategory.NEWSLETTER_NCMD_CMG10).ToString());

			fNewsLetter.ShowDialog();

			SetWorking(false);
		}

		private void smartCardDaStampareToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// RefreshForm never sets this item's Enabled, and its Iscritti parent is not gated, so
			// it keeps the designer default.
			FormUserCardUnprintedBrowser fUserCardUnprintedBrowser = new FormUserCardUnprintedBrowser(0, CMDGUIFormMode.READ_DATA_ONLY);
			fUserCardUnprintedBrowser.ShowDialog();

			SetWorking(false);
		}

		private void importazioneXLSToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// Also never set by RefreshForm, so it is not tied to any grant.
			FormImportazioneXls fFormImportazioneXls = new FormImportazioneXls();
			fFormImportazioneXls.ShowDialog();

			SetWorking(false);
		}

	  
	   

	  

		private void gestioneInvioBollettiniToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SetWorking(true);

			// A newly constructed CMDDATMessageSpooler is handed to the sender form in NEW mode;
			// the item is gated by USER_MANAGER.
			CMDDATMessageSpooler messSpooler = new CMDDATMessageSpooler();
			FormBollettinisender fFormBollettinisender = new FormBollettinisender(messSpooler, CMDGUIFormMode.NEW);
			fFormBollettinisender.ShowDialog();

			SetWorking(false);
		}


		#region Codice generato da Progettazione Windows Form

		/// <summary> 
		/// Pulire le risorse in uso.
		/// </summary>
		/// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
		protected override void Dispose(bool disposing)
		{
			// The container, and with it the timer, is disposed only on explicit disposal;
			// base.Dispose releases the child controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Codice generato da Progettazione componenti

		/// <summary> 
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mnuStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLogin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLogout = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.archivioDocumentaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fattureElettronicheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUser = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUserManage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUserDeviceManage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWebManager = new System.Windows.Forms.ToolStripMenuItem();
            this.pagineDiRaccordoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pagineDiMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messaggiInPrimaPaginaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.gestioneFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestioneNewsLetterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.utentiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newsletterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newsletterCommissioneN10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.appPushNotificationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestioneNewsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestioneNormativeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestionePrimoPianoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestioneCasiCliniciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestioneCircolariToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scuolaMedicaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trasparenzaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regolamentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consulenzeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.concorsiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.attivitàEProcedureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.provvedimentiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bilanciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.immobiliToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.performanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.organiIstituzionaliToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.farmacoVigilanzaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informazioniECMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.informazioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fAQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fADToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestioneStampaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rivistaScuolaMedicaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rivistaSalernoMedicaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.altrePubblicazioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importazioneXLSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gestioneInvioBollettiniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSend = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGestioneCorsiManage = new System.Windows.Forms.ToolStripMenuItem();
            this.gestioneSOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.areaSOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iscrittiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smartCardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smartCardDaStampareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.anagraficaIscrittiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.richiestePECToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.datiFNOMCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importaDaFileExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importaIscrittiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.certificatiCoGeAPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.segnalazioniAbusiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWebStatistic = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryBrowse = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuOperatorManage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMain = new System.Windows.Forms.ToolStrip();
            this.mmbExit = new System.Windows.Forms.ToolStripButton();
            this.mmsConfig = new System.Windows.Forms.ToolStripSeparator();
            this.mmbConfig = new System.Windows.Forms.ToolStripButton();
            this.mmsHelp = new System.Windows.Forms.ToolStripSeparator();
            this.mmbHelp = new System.Windows.Forms.ToolStripButton();
            this.tmrUserRequest = new System.Windows.Forms.Timer(this.components);
            this.lblEnvironment = new System.Windows.Forms.Label();
            this.mnuMain.SuspendLayout();
            this.toolMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStart,
            this.archivioDocumentaleToolStripMenuItem,
            this.mnuUser,
            this.mnuSend,
            this.iscrittiToolStripMenuItem,
            this.mnuReport,
            this.mnuTools,
            this.mnuSupport});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(792, 28);
            this.mnuMain.TabIndex = 0;
            this.mnuMain.Text = "menuStrip1";
            // 
            // mnuStart
            // 
            this.mnuStart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLogin,
            this.mnuLogout,
            this.toolStripMenuItem1,
            this.mnuExit});
            this.mnuStart.Name = "mnuStart";
            this.mnuStart.Size = new System.Drawing.Size(52, 24);
            this.mnuStart.Text = "&Start";
            // 
            // mnuLogin
            // 
            this.mnuLogin.Image = ((System.Drawing.Image)(resources.GetObject("mnuLogin.Image")));
            this.mnuLogin.Name = "mnuLogin";
            this.mnuLogin.Size = new System.Drawing.Size(187, 26);
            this.mnuLogin.Text = "Login";
            this.mnuLogin.Click += new System.EventHandler(this.mnuLogin_Click);
            // 
            // mnuLogout
            // 
            this.mnuLogout.Image = ((System.Drawing.Image)(resources.GetObject("mnuLogout.Image")));
            this.mnuLogout.Name = "mnuLogout";
            this.mnuLogout.Size = new System.Drawing.Size(187, 26);
            this.mnuLogout.Text = "Logout";
            this.mnuLogout.Click += new System.EventHandler(this.mnuLogout_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(184, 6);
            // 
            // mnuExit
            // 
            this.mnuExit.Image = ((System.Drawing.Image)(resources.GetObject("mnuExit.Image")));
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.mnuExit.Size = new System.Drawing.Size(187, 26);
            this.mnuExit.Text = "Chiudi";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // archivioDocumentaleToolStripMenuItem
            // 
            this.archivioDocumentaleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fattureElettronicheToolStripMenuItem});
            this.archivioDocumentaleToolStripMenuItem.Name = "archivioDocumentaleToolStripMenuItem";
            this.archivioDocumentaleToolStripMenuItem.Size = new System.Drawing.Size(168, 24);
            this.archivioDocumentaleToolStripMenuItem.Text = "Archivio Documentale";
            this.archivioDocumentaleToolStripMenuItem.Click += new System.EventHandler(this.archivioDocumentaleToolStripMenuItem_Click);
            // 
            // fattureElettronicheToolStripMenuItem
            // 
            this.fattureElettronicheToolStripMenuItem.Name = "fattureElettronicheToolStripMenuItem";
            this.fattureElettronicheToolStripMenuItem.Size = new System.Drawing.Size(212, 26);
            this.fattureElettronicheToolStripMenuItem.Text = "&Fatture Elettroniche";
            // 
            // mnuUser
            // 
            this.mnuUser.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuUserManage,
            this.mnuUserDeviceManage,
            this.mnuWebManager,
            this.messaggiInPrimaPaginaToolStripMenuItem,
            this.toolStripMenuItem5,
            this.gestioneFileToolStripMenuItem,
            this.gestioneNewsLetterToolStripMenuItem,
            this.gestioneNewsToolStripMenuItem,
            this.gestioneNormativeToolStripMenuItem,
            this.gestionePrimoPianoToolStripMenuItem,
            this.gestioneCasiCliniciToolStripMenuItem,
            this.gestioneCircolariToolStripMenuItem,
            this.scuolaMedicaToolStripMenuItem,
            this.trasparenzaToolStripMenuItem,
            this.farmacoVigilanzaToolStripMenuItem,
            this.informazioniECMToolStripMenuItem,
            this.gestioneStampaToolStripMenuItem,
            this.importazioneXLSToolStripMenuItem,
            this.gestioneInvioBollettiniToolStripMenuItem});
            this.mnuUser.Name = "mnuUser";
            this.mnuUser.Size = new System.Drawing.Size(113, 24);
            this.mnuUser.Text = "Gestione &Web";
            this.mnuUser.Click += new System.EventHandler(this.mnuUser_Click);
            // 
            // mnuUserManage
            // 
            this.mnuUserManage.Image = ((System.Drawing.Image)(resources.GetObject("mnuUserManage.Image")));
            this.mnuUserManage.Name = "mnuUserManage";
            this.mnuUserManage.Size = new System.Drawing.Size(299, 26);
            this.mnuUserManage.Text = "Gestione utenti...";
            this.mnuUserManage.Click += new System.EventHandler(this.mnuUserManage_Click);
            // 
            // mnuUserDeviceManage
            // 
            this.mnuUserDeviceManage.Image = ((System.Drawing.Image)(resources.GetObject("mnuUserDeviceManage.Image")));
            this.mnuUserDeviceManage.Name = "mnuUserDeviceManage";
            this.mnuUserDeviceManage.Size = new System.Drawing.Size(299, 26);
            this.mnuUserDeviceManage.Text = "Gestione postazioni clienti...";
            this.mnuUserDeviceManage.Click += new System.EventHandler(this.mnuUserDeviceManage_Click);
            // 
            // mnuWebManager
            // 
            this.mnuWebManager.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pagineDiRaccordoToolStripMenuItem,
            this.pagineDiMenuToolStripMenuItem});
            this.mnuWebManager.Name = "mnuWebManager";
            this.mnuWebManager.Size = new System.Drawing.Size(299, 26);
            this.mnuWebManager.Text = "Gestione Sito";
            // 
            // pagineDiRaccordoToolStripMenuItem
            // 
            this.pagineDiRaccordoToolStripMenuItem.Name = "pagineDiRaccordoToolStripMenuItem";
            this.pagineDiRaccordoToolStripMenuItem.Size = new System.Drawing.Size(212, 26);
            this.pagineDiRaccordoToolStripMenuItem.Text = "Pagine di Raccordo";
            this.pagineDiRaccordoToolStripMenuItem.Click += new System.EventHandler(this.pagineDiRaccordoToolStripMenuItem_Click);
            // 
            // pagineDiMenuToolStripMenuItem
            // 
            this.pagineDiMenuToolStripMenuItem.Name = "pagineDiMenuToolStripMenuItem";
            this.pagineDiMenuToolStripMenuItem.Size = new System.Drawing.Size(212, 26);
            this.pagineDiMenuToolStripMenuItem.Text = "Pagine di menu";
            this.pagineDiMenuToolStripMenuItem.Click += new System.EventHandler(this.pagineDiMenuToolStripMenuItem_Click);
            // 
            // messaggiInPrimaPaginaToolStripMenuItem
            // 
            this.messaggiInPrimaPaginaToolStripMenuItem.Name = "messaggiInPrimaPaginaToolStripMenuItem";
            this.messaggiInPrimaPaginaToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
            this.messaggiInPrimaPaginaToolStripMenuItem.Text = "Messaggi In Prima Pagina";
            this.messaggiInPrimaPaginaToolStripMenuItem.Click += new System.EventHandler(this.messaggiInPrimaPaginaToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(296, 6);
            // 
            // gestioneFileToolStripMenuItem
            // 
            this.gestioneFileToolStripMenuItem.Name = "gestioneFileToolStripMenuItem";
            this.gestioneFileToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
            this.gestioneFileToolStripMenuItem.Text = "Gestione File";
            this.gestioneFileToolStripMenuItem.Click += new System.EventHandler(this.gestioneFileToolStripMenuItem_Click);
            // 
            // gestioneNewsLetterToolStripMenuItem
            // 
            this.gestioneNewsLetterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.utentiToolStripMenuItem,
            this.newsletterToolStripMenuItem,
            this.newsletterCommissioneN10ToolStripMenuItem,
            this.appPushNotificationToolStripMenuItem});
            this.gestioneNewsLetterToolStripMenuItem.Enabled = false;
            this.gestioneNewsLetterToolStripMenuItem.Name = "gestioneNewsLetterToolStripMenuItem";
            this.gestioneNewsLetterToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
            this.gestioneNewsLetterToolStripMenuItem.Text = "Gestione NewsLetter";
            // 
            // utentiToolStripMenuItem
            // 
            this.utentiToolStripMenuItem.Name = "utentiToolStripMenuItem";
            this.utentiToolStripMenuItem.Size = new System.Drawing.Size(279, 26);
            this.utentiToolStripMenuItem.Text = "Utenti";
            this.utentiToolStripMenuItem.Click += new System.EventHandler(this.utentiToolStripMenuItem_Click);
            // 
            // newsletterToolStripMenuItem
            // 
            this.newsletterToolStripMenuItem.Name = "newsletterToolStripMenuItem";
            this.newsletterToolStripMenuItem.Size = new System.Drawing.Size(279, 26);
            this.newsletterToolStripMenuItem.Text = "Newsletter";
            this.newsletterToolStripMenuItem.Click += new System.EventHandler(this.newsletterToolStripMenuItem_Click);
            // 
            // newsletterCommissioneN10ToolStripMenuItem
            // 
            this.newsletterCommissioneN10ToolStripMenuItem.Name = "newsletterCommissioneN10ToolStripMenuItem";
            this.newsletterCommissioneN10ToolStripMenuItem.Size = new System.Drawing.Size(279, 26);
            this.newsletterCommissioneN10ToolStripMenuItem.Text = "Newsletter Commissione n.10";
            this.newsletterCommissioneN10ToolStripMenuItem.Click += new System.EventHandler(this.newsletterCommissioneN10ToolStripMenuItem_Click);
            // 
            // appPushNotificationToolStripMenuItem
            // 
            this.appPushNotificationToolStripMenuItem.Name = "appPushNotificationToolStripMenuItem";
            this.appPushNotificationToolStripMenuItem.Size = new System.Drawing.Size(279, 26);
            this.appPushNotificationToolStripMenuItem.Text = "App Push Notification";
            this.appPushNotificationToolStripMenuItem.Click += new System.EventHandler(this.appPushNotificationToolStripMenuItem_Click);
            // 
            // gestioneNewsToolStripMenuItem
            // 
            this.gestioneNewsToolStripMenuItem.Name = "gestioneNewsToolStripMenuItem";
            this.gestioneNewsToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
            this.gestioneNewsToolStripMenuItem.Text = "Gestione News";
            this.gestioneNewsToolStripMenuItem.Click += new System.EventHandler(this.gestioneNewsToolStripMenuItem_Click);
            // 
            // gestioneNormativeToolStripMenuItem
            // 
            this.gestioneNormativeToolStripMenuItem.Name = "gestioneNormativeToolStripMenuItem";
            this.gestioneNormativeToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
            this.gestioneNormativeToolStripMenuItem.Text = "Gestione Normative";
            this.gestioneNormativeToolStripMenuItem.Click += new System.EventHandler(this.gestioneNormativeToolStripMenuItem_Click);
            // 
            // gestionePrimoPianoToolStripMenuItem
            // 
            this.gestionePrimoPianoToolStripMenuItem.Name = "gestionePrimoPianoToolStripMenuItem";
            this.gestionePrimoPianoToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
            this.gestionePrimoPianoToolStripMenuItem.Text = "Gestione Primo Piano";
            this.gestionePrimoPianoToolStripMenuItem.Click += new System.EventHandler(this.gestionePrimoPianoToolStripMenuItem_Click);
            // 
            // gestioneCasiCliniciToolStripMenuItem
            // 
            this.gestioneCasiCliniciToolStripMenuItem.Name = "gestioneCasiCliniciToolStripMenuItem";
            this.gestioneCasiCliniciToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
            this.gestioneCasiCliniciToolStripMenuItem.Text = "Gestione Casi Clinici";
            this.gestioneCasiCliniciToolStripMenuItem.Click += new System.EventHandler(this.gestioneCasiCliniciToolStripMenuItem_Click);
            // 
            // gestioneCircolariToolStripMenuItem
            // 
            this.gestioneCircolariToolStripMenuItem.Name = "gestioneCircolariToolStripMenuItem";
            this.gestioneCircolariToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
            this.gestioneCircolariToolStripMenuItem.Text = "Gestione Circolari";
            this.gestioneCircolariToolStripMenuItem.Click += new System.EventHandler(this.gestioneCircolariToolStripMenuItem_Click);
            // 
            // scuolaMedicaToolStripMenuItem
            // 
            this.scuolaMedicaToolStripMenuItem.Name = "scuolaMedicaToolStripMenuItem";
            this.scuolaMedicaToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
            this.scuolaMedicaToolStripMenuItem.Text = "Scuola Medica Salernitana";
            this.scuolaMedicaToolStripMenuItem.Click += new System.EventHandler(this.gestioneScuolaMedicaToolStripMenuItem_Click);
            // 
            // trasparenzaToolStripMenuItem
            // 
            this.trasparenzaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.regolamentToolStripMenuItem,
            this.consulenzeToolStripMenuItem,
            this.personaleToolStripMenuItem,
            this.concorsiToolStripMenuItem,
            this.attivitàEProcedureToolStripMenuItem,
            this.provvedimentiToolStripMenuItem,
            this.gareToolStripMenuItem,
            this.bilanciToolStripMenuItem,
            this.immobiliToolStripMenuItem,
            this.performanceToolStripMenuItem,
            this.organiIstituzionaliToolStripMenuItem});
            this.trasparenzaToolStripMenuItem.Name = "trasparenzaToolStripMenuItem";
            this.trasparenzaToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
            this.trasparenzaToolStripMenuItem.Text = "Trasparenza";
            // 
            // regolamentToolStripMenuItem
            // 
            this.regolamentToolStripMenuItem.Name = "regolamentToolStripMenuItem";
            this.regolamentToolStripMenuItem.Size = new System.Drawing.Size(256, 26);
            this.regolamentToolStripMenuItem.Text = "Disposizioni Generali";
            this.regolamentToolStripMenuItem.Click += new System.EventHandler(this.regolamentToolStripMenuItem_Click);
            // 
            // consulenzeToolStripMenuItem
            // 
            this.consulenzeToolStripMenuItem.Name = "consulenzeToolStripMenuItem";
            this.consulenzeToolStripMenuItem.Size = new System.Drawing.Size(256, 26);
            this.consulenzeToolStripMenuItem.Text = "Consulenze";
            this.consulenzeToolStripMenuItem.Click += new System.EventHandler(this.consulenzeToolStripMenuItem_Click);
            // 
            // personaleToolStripMenuItem
            // 
            this.personaleToolStripMenuItem.Name = "personaleToolStripMenuItem";
            this.personaleToolStripMenuItem.Size = new System.Drawing.Size(256, 26);
            this.personaleToolStripMenuItem.Text = "Personale";
            this.personaleToolStripMenuItem.Click += new System.EventHandler(this.personaleToolStripMenuItem_Click);
            // 
            // concorsiToolStripMenuItem
            // 
            this.concorsiToolStripMenuItem.Name = "concorsiToolStripMenuItem";
            this.concorsiToolStripMenuItem.Size = new System.Drawing.Size(256, 26);
            this.concorsiToolStripMenuItem.Text = "Concorsi";
            this.concorsiToolStripMenuItem.Click += new System.EventHandler(this.concorsiToolStripMenuItem_Click);
            // 
            // attivitàEProcedureToolStripMenuItem
            // 
            this.attivitàEProcedureToolStripMenuItem.Name = "attivitàEProcedureToolStripMenuItem";
            this.attivitàEProcedureToolStripMenuItem.Size = new System.Drawing.Size(256, 26);
            this.attivitàEProcedureToolStripMenuItem.Text = "Attività e Procedure";
            this.attivitàEProcedureToolStripMenuItem.Click += new System.EventHandler(this.attivitàEProcedureToolStripMenuItem_Click);
            // 
            // provvedimentiToolStripMenuItem
            // 
            this.provvedimentiToolStripMenuItem.Name = "provvedimentiToolStripMenuItem";
            this.provvedimentiToolStripMenuItem.Size = new System.Drawing.Size(256, 26);
            this.provvedimentiToolStripMenuItem.Text = "Provvedimenti";
            this.provvedimentiToolStripMenuItem.Click += new System.EventHandler(this.provvedimentiToolStripMenuItem_Click);
            // 
            // gareToolStripMenuItem
            // 
            this.gareToolStripMenuItem.Name = "gareToolStripMenuItem";
            this.gareToolStripMenuItem.Size = new System.Drawing.Size(256, 26);
            this.gareToolStripMenuItem.Text = "Gare";
            this.gareToolStripMenuItem.Click += new System.EventHandler(this.gareToolStripMenuItem_Click);
            // 
            // bilanciToolStripMenuItem
            // 
            this.bilanciToolStripMenuItem.Name = "bilanciToolStripMenuItem";
            this.bilanciToolStripMenuItem.Size = new System.Drawing.Size(256, 26);
            this.bilanciToolStripMenuItem.Text = "Bilanci";
            this.bilanciToolStripMenuItem.Click += new System.EventHandler(this.bilanciToolStripMenuItem_Click);
            // 
            // immobiliToolStripMenuItem
            // 
            this.immobiliToolStripMenuItem.Name = "immobiliToolStripMenuItem";
            this.immobiliToolStripMenuItem.Size = new System.Drawing.Size(256, 26);
            this.immobiliToolStripMenuItem.Text = "Immobili";
            this.immobiliToolStripMenuItem.Click += new System.EventHandler(this.immobiliToolStripMenuItem_Click);
            // 
            // performanceToolStripMenuItem
            // 
            this.performanceToolStripMenuItem.Name = "performanceToolStripMenuItem";
            this.performanceToolStripMenuItem.Size = new System.Drawing.Size(256, 26);
            this.performanceToolStripMenuItem.Text = "Altri Contenuti Corruzione";
            this.performanceToolStripMenuItem.Click += new System.EventHandler(this.performanceToolStripMenuItem_Click);
            // 
            // organiIstituzionaliToolStripMenuItem
            // 
            this.organiIstituzionaliToolStripMenuItem.Name = "organiIstituzionaliToolStripMenuItem";
            this.organiIstituzionaliToolStripMenuItem.Size = new System.Drawing.Size(256, 26);
            this.organiIstituzionaliToolStripMenuItem.Text = "Organi Istituzionali";
            this.organiIstituzionaliToolStripMenuItem.Click += new System.EventHandler(this.organiIstituzionaliToolStripMenuItem_Click);
            // 
            // farmacoVigilanzaToolStripMenuItem
            // 
            this.farmacoVigilanzaToolStripMenuItem.Name = "farmacoVigilanzaToolStripMenuItem";
            this.farmacoVigilanzaToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
            this.farmacoVigilanzaToolStripMenuItem.Text = "FarmacoVigilanza";
            this.farmacoVigilanzaToolStripMenuItem.Click += new System.EventHandler(this.farmacoVigilanzaToolStripMenuItem_Click);
            // 
            // informazioniECMToolStripMenuItem
            // 
            this.informazioniECMToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.informazioniToolStripMenuItem,
            this.fAQToolStripMenuItem,
            this.fADToolStripMenuItem});
            this.informazioniECMToolStripMenuItem.Name = "informazioniECMToolStripMenuItem";
            this.informazioniECMToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
            this.informazioniECMToolStripMenuItem.Text = "ECM ";
            // 
            // informazioniToolStripMenuItem
            // 
            this.informazioniToolStripMenuItem.Name = "informazioniToolStripMenuItem";
            this.informazioniToolStripMenuItem.Size = new System.Drawing.Size(168, 26);
            this.informazioniToolStripMenuItem.Text = "Informazioni";
            this.informazioniToolStripMenuItem.Click += new System.EventHandler(this.informazioniToolStripMenuItem_Click);
            // 
            // fAQToolStripMenuItem
            // 
            this.fAQToolStripMenuItem.Name = "fAQToolStripMenuItem";
            this.fAQToolStripMenuItem.Size = new System.Drawing.Size(168, 26);
            this.fAQToolStripMenuItem.Text = "FAQ";
            this.fAQToolStripMenuItem.Click += new System.EventHandler(this.fAQToolStripMenuItem_Click);
            // 
            // fADToolStripMenuItem
            // 
            this.fADToolStripMenuItem.Name = "fADToolStripMenuItem";
            this.fADToolStripMenuItem.Size = new System.Drawing.Size(168, 26);
            this.fADToolStripMenuItem.Text = "FAD ";
            this.fADToolStripMenuItem.Click += new System.EventHandler(this.fADToolStripMenuItem_Click);
            // 
            // gestioneStampaToolStripMenuItem
            // 
            this.gestioneStampaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rivistaScuolaMedicaToolStripMenuItem,
            this.rivistaSalernoMedicaToolStripMenuItem,
            this.altrePubblicazioniToolStripMenuItem});
            this.gestioneStampaToolStripMenuItem.Name = "gestioneStampaToolStripMenuItem";
            this.gestioneStampaToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
            this.gestioneStampaToolStripMenuItem.Text = "Gestione Stampa";
            // 
            // rivistaScuolaMedicaToolStripMenuItem
            // 
            this.rivistaScuolaMedicaToolStripMenuItem.Name = "rivistaScuolaMedicaToolStripMenuItem";
            this.rivistaScuolaMedicaToolStripMenuItem.Size = new System.Drawing.Size(234, 26);
            this.rivistaScuolaMedicaToolStripMenuItem.Text = "Rivista Scuola Medica";
            this.rivistaScuolaMedicaToolStripMenuItem.Click += new System.EventHandler(this.rivistaScuolaMedicaToolStripMenuItem_Click);
            // 
            // rivistaSalernoMedicaToolStripMenuItem
            // 
            this.rivistaSalernoMedicaToolStripMenuItem.Name = "rivistaSalernoMedicaToolStripMenuItem";
            this.rivistaSalernoMedicaToolStripMenuItem.Size = new System.Drawing.Size(234, 26);
            this.rivistaSalernoMedicaToolStripMenuItem.Text = "Rivista Salerno Medica";
            this.rivistaSalernoMedicaToolStripMenuItem.Click += new System.EventHandler(this.rivistaSalernoMedicaToolStripMenuItem_Click);
            // 
            // altrePubblicazioniToolStripMenuItem
            // 
            this.altrePubblicazioniToolStripMenuItem.Name = "altrePubblicazioniToolStripMenuItem";
            this.altrePubblicazioniToolStripMenuItem.Size = new System.Drawing.Size(234, 26);
            this.altrePubblicazioniToolStripMenuItem.Text = "Altre Pubblicazioni";
            this.altrePubblicazioniToolStripMenuItem.Click += new System.EventHandler(this.altrePubblicazioniToolStripMenuItem_Click);
            // 
            // importazioneXLSToolStripMenuItem
            // 
            this.importazioneXLSToolStripMenuItem.Name = "importazioneXLSToolStripMenuItem";
            this.importazioneXLSToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
            this.importazioneXLSToolStripMenuItem.Text = "Importazione XLS";
            this.importazioneXLSToolStripMenuItem.Click += new System.EventHandler(this.importazioneXLSToolStripMenuItem_Click);
            // 
            // gestioneInvioBollettiniToolStripMenuItem
            // 
            this.gestioneInvioBollettiniToolStripMenuItem.Name = "gestioneInvioBollettiniToolStripMenuItem";
            this.gestioneInvioBollettiniToolStripMenuItem.Size = new System.Drawing.Size(299, 26);
            this.gestioneInvioBollettiniToolStripMenuItem.Text = "Gestione Invio Email tramite XLS";
            this.gestioneInvioBollettiniToolStripMenuItem.Click += new System.EventHandler(this.gestioneInvioBollettiniToolStripMenuItem_Click);
            // 
            // mnuSend
            // 
            this.mnuSend.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuGestioneCorsiManage,
            this.gestioneSOToolStripMenuItem,
            this.areaSOToolStripMenuItem});
            this.mnuSend.Name = "mnuSend";
            this.mnuSend.Size = new System.Drawing.Size(54, 24);
            this.mnuSend.Text = "&Corsi";
            // 
            // mnuGestioneCorsiManage
            // 
            this.mnuGestioneCorsiManage.Name = "mnuGestioneCorsiManage";
            this.mnuGestioneCorsiManage.Size = new System.Drawing.Size(179, 26);
            this.mnuGestioneCorsiManage.Text = "Gestione Corsi";
            this.mnuGestioneCorsiManage.Click += new System.EventHandler(this.mnuGestioneCorsiManage_Click);
            // 
            // gestioneSOToolStripMenuItem
            // 
            this.gestioneSOToolStripMenuItem.Name = "gestioneSOToolStripMenuItem";
            this.gestioneSOToolStripMenuItem.Size = new System.Drawing.Size(179, 26);
            this.gestioneSOToolStripMenuItem.Text = "Gestione S.O.";
            this.gestioneSOToolStripMenuItem.Click += new System.EventHandler(this.gestioneSOToolStripMenuItem_Click_1);
            // 
            // areaSOToolStripMenuItem
            // 
            this.areaSOToolStripMenuItem.Name = "areaSOToolStripMenuItem";
            this.areaSOToolStripMenuItem.Size = new System.Drawing.Size(179, 26);
            this.areaSOToolStripMenuItem.Text = "Area S.O.";
            this.areaSOToolStripMenuItem.Click += new System.EventHandler(this.areaSOToolStripMenuItem_Click);
            // 
            // iscrittiToolStripMenuItem
            // 
            this.iscrittiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smartCardToolStripMenuItem,
            this.smartCardDaStampareToolStripMenuItem,
            this.anagraficaIscrittiToolStripMenuItem,
            this.richiestePECToolStripMenuItem,
            this.datiFNOMCToolStripMenuItem,
            this.certificatiCoGeAPSToolStripMenuItem,
            this.segnalazioniAbusiToolStripMenuItem});
            this.iscrittiToolStripMenuItem.Name = "iscrittiToolStripMenuItem";
            this.iscrittiToolStripMenuItem.Size = new System.Drawing.Size(61, 24);
            this.iscrittiToolStripMenuItem.Text = "Iscritti";
            // 
            // smartCardToolStripMenuItem
            // 
            this.smartCardToolStripMenuItem.Name = "smartCardToolStripMenuItem";
            this.smartCardToolStripMenuItem.Size = new System.Drawing.Size(243, 26);
            this.smartCardToolStripMenuItem.Text = "SmartCard";
            this.smartCardToolStripMenuItem.Click += new System.EventHandler(this.smartCardToolStripMenuItem_Click);
            // 
            // smartCardDaStampareToolStripMenuItem
            // 
            this.smartCardDaStampareToolStripMenuItem.Name = "smartCardDaStampareToolStripMenuItem";
            this.smartCardDaStampareToolStripMenuItem.Size = new System.Drawing.Size(243, 26);
            this.smartCardDaStampareToolStripMenuItem.Text = "SmartCard da Stampare";
            this.smartCardDaStampareToolStripMenuItem.Click += new System.EventHandler(this.smartCardDaStampareToolStripMenuItem_Click);
            // 
            // anagraficaIscrittiToolStripMenuItem
            // 
            this.anagraficaIscrittiToolStripMenuItem.Name = "anagraficaIscrittiToolStripMenuItem";
            this.anagraficaIscrittiToolStripMenuItem.Size = new System.Drawing.Size(243, 26);
            this.anagraficaIscrittiToolStripMenuItem.Text = "Anagrafica Iscritti";
            this.anagraficaIscrittiToolStripMenuItem.Click += new System.EventHandler(this.anagraficaIscrittiToolStripMenuItem_Click);
            // 
            // richiestePECToolStripMenuItem
            // 
            this.richiestePECToolStripMenuItem.Name = "richiestePECToolStripMenuItem";
            this.richiestePECToolStripMenuItem.Size = new System.Drawing.Size(243, 26);
            this.richiestePECToolStripMenuItem.Text = "Richieste PEC";
            this.richiestePECToolStripMenuItem.Click += new System.EventHandler(this.richiestePECToolStripMenuItem_Click);
            // 
            // datiFNOMCToolStripMenuItem
            // 
            this.datiFNOMCToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importaDaFileExcelToolStripMenuItem,
            this.importaIscrittiToolStripMenuItem});
            this.datiFNOMCToolStripMenuItem.Name = "datiFNOMCToolStripMenuItem";
            this.datiFNOMCToolStripMenuItem.Size = new System.Drawing.Size(243, 26);
            this.datiFNOMCToolStripMenuItem.Text = "Dati FNOMCeO";
            // 
            // importaDaFileExcelToolStripMenuItem
            // 
            this.importaDaFileExcelToolStripMenuItem.Name = "importaDaFileExcelToolStripMenuItem";
            this.importaDaFileExcelToolStripMenuItem.Size = new System.Drawing.Size(221, 26);
            this.importaDaFileExcelToolStripMenuItem.Text = "Importa da file Excel";
            this.importaDaFileExcelToolStripMenuItem.Click += new System.EventHandler(this.importaDaFileExcelToolStripMenuItem_Click);
            // 
            // importaIscrittiToolStripMenuItem
            // 
            this.importaIscrittiToolStripMenuItem.Name = "importaIscrittiToolStripMenuItem";
            this.importaIscrittiToolStripMenuItem.Size = new System.Drawing.Size(221, 26);
            this.importaIscrittiToolStripMenuItem.Text = "Importa Iscritti";
            this.importaIscrittiToolStripMenuItem.Click += new System.EventHandler(this.importaIscrittiToolStripMenuItem_Click);
            // 
            // certificatiCoGeAPSToolStripMenuItem
            // 
            this.certificatiCoGeAPSToolStripMenuItem.Name = "certificatiCoGeAPSToolStripMenuItem";
            this.certificatiCoGeAPSToolStripMenuItem.Size = new System.Drawing.Size(243, 26);
            this.certificatiCoGeAPSToolStripMenuItem.Text = "Certificati Co.Ge.A.P.S";
            this.certificatiCoGeAPSToolStripMenuItem.Click += new System.EventHandler(this.certificatiCoGeAPSToolStripMenuItem_Click);
            // 
            // segnalazioniAbusiToolStripMenuItem
            // 
            this.segnalazioniAbusiToolStripMenuItem.Name = "segnalazioniAbusiToolStripMenuItem";
            this.segnalazioniAbusiToolStripMenuItem.Size = new System.Drawing.Size(243, 26);
            this.segnalazioniAbusiToolStripMenuItem.Text = "Segnalazioni Abusi";
            this.segnalazioniAbusiToolStripMenuItem.Click += new System.EventHandler(this.segnalazioniAbusiToolStripMenuItem_Click);
            // 
            // mnuReport
            // 
            this.mnuReport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWebStatistic,
            this.mnuQueryBrowse});
            this.mnuReport.Name = "mnuReport";
            this.mnuReport.Size = new System.Drawing.Size(66, 24);
            this.mnuReport.Text = "Report";
            // 
            // mnuWebStatistic
            // 
            this.mnuWebStatistic.Name = "mnuWebStatistic";
            this.mnuWebStatistic.Size = new System.Drawing.Size(217, 26);
            this.mnuWebStatistic.Text = "Statistiche Accessi ...";
            this.mnuWebStatistic.Click += new System.EventHandler(this.mnuWebStatistic_Click);
            // 
            // mnuQueryBrowse
            // 
            this.mnuQueryBrowse.Name = "mnuQueryBrowse";
            this.mnuQueryBrowse.Size = new System.Drawing.Size(217, 26);
            this.mnuQueryBrowse.Text = "Interrogazioni";
            this.mnuQueryBrowse.Click += new System.EventHandler(this.mnuQueryBrowse_Click);
            // 
            // mnuTools
            // 
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuConfig,
            this.toolStripMenuItem4,
            this.mnuOperatorManage});
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Size = new System.Drawing.Size(85, 24);
            this.mnuTools.Text = "S&trumenti";
            this.mnuTools.Click += new System.EventHandler(this.mnuTools_Click);
            // 
            // mnuConfig
            // 
            this.mnuConfig.Image = ((System.Drawing.Image)(resources.GetObject("mnuConfig.Image")));
            this.mnuConfig.Name = "mnuConfig";
            this.mnuConfig.Size = new System.Drawing.Size(208, 26);
            this.mnuConfig.Text = "Configurazione...";
            this.mnuConfig.Click += new System.EventHandler(this.mnuConfig_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(205, 6);
            // 
            // mnuOperatorManage
            // 
            this.mnuOperatorManage.Image = ((System.Drawing.Image)(resources.GetObject("mnuOperatorManage.Image")));
            this.mnuOperatorManage.Name = "mnuOperatorManage";
            this.mnuOperatorManage.Size = new System.Drawing.Size(208, 26);
            this.mnuOperatorManage.Text = "Gestione operatori";
            this.mnuOperatorManage.Click += new System.EventHandler(this.mnuOperatorManage_Click);
            // 
            // mnuSupport
            // 
            this.mnuSupport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelp});
            this.mnuSupport.Name = "mnuSupport";
            this.mnuSupport.Size = new System.Drawing.Size(28, 24);
            this.mnuSupport.Text = "&?";
            // 
            // mnuHelp
            // 
            this.mnuHelp.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mnuHelp.Image = ((System.Drawing.Image)(resources.GetObject("mnuHelp.Image")));
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.mnuHelp.Size = new System.Drawing.Size(137, 26);
            this.mnuHelp.Text = "Aiuto";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // toolMain
            // 
            this.toolMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolMain.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mmbExit,
            this.mmsConfig,
            this.mmbConfig,
            this.mmsHelp,
            this.mmbHelp});
            this.toolMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolMain.Location = new System.Drawing.Point(0, 28);
            this.toolMain.Name = "toolMain";
            this.toolMain.Size = new System.Drawing.Size(792, 31);
            this.toolMain.TabIndex = 10;
            this.toolMain.Text = "toolStripDealingAsset";
            // 
            // mmbExit
            // 
            this.mmbExit.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mmbExit.Image = ((System.Drawing.Image)(resources.GetObject("mmbExit.Image")));
            this.mmbExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mmbExit.Name = "mmbExit";
            this.mmbExit.Size = new System.Drawing.Size(79, 28);
            this.mmbExit.Text = "Chiudi";
            this.mmbExit.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.mmbExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mmsConfig
            // 
            this.mmsConfig.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mmsConfig.Name = "mmsConfig";
            this.mmsConfig.Size = new System.Drawing.Size(6, 31);
            // 
            // mmbConfig
            // 
            this.mmbConfig.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mmbConfig.Image = ((System.Drawing.Image)(resources.GetObject("mmbConfig.Image")));
            this.mmbConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mmbConfig.Name = "mmbConfig";
            this.mmbConfig.Size = new System.Drawing.Size(138, 28);
            this.mmbConfig.Text = "Configurazione";
            this.mmbConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.mmbConfig.ToolTipText = "Configurazione applicazione";
            this.mmbConfig.Click += new System.EventHandler(this.mnuConfig_Click);
            // 
            // mmsHelp
            // 
            this.mmsHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mmsHelp.Name = "mmsHelp";
            this.mmsHelp.Size = new System.Drawing.Size(6, 31);
            // 
            // mmbHelp
            // 
            this.mmbHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mmbHelp.Image = ((System.Drawing.Image)(resources.GetObject("mmbHelp.Image")));
            this.mmbHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mmbHelp.Name = "mmbHelp";
            this.mmbHelp.Size = new System.Drawing.Size(73, 28);
            this.mmbHelp.Text = "Aiuto";
            this.mmbHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.mmbHelp.ToolTipText = "Aiuto";
            this.mmbHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // lblEnvironment
            // 
            this.lblEnvironment.AutoSize = true;
            this.lblEnvironment.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblEnvironment.Font = new System.Drawing.Font("Tahoma", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnvironment.ForeColor = System.Drawing.Color.Red;
            this.lblEnvironment.Location = new System.Drawing.Point(0, 528);
            this.lblEnvironment.Name = "lblEnvironment";
            this.lblEnvironment.Size = new System.Drawing.Size(359, 45);
            this.lblEnvironment.TabIndex = 11;
            this.lblEnvironment.Text = "Ambiente di Prova";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(792, 573);
            this.Controls.Add(this.lblEnvironment);
            this.Controls.Add(this.toolMain);
            this.Controls.Add(this.mnuMain);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PELTEZO - Manager";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.toolMain.ResumeLayout(false);
            this.toolMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#endregion


		/// <summary>
		/// Also assigned to MainMenuStrip in InitializeComponent.
		/// </summary>
		private MenuStrip mnuMain;
		private ToolStripMenuItem mnuStart;
		private ToolStripMenuItem mnuExit;
		private ToolStripMenuItem mnuTools;
		private ToolStripMenuItem mnuConfig;
		private ToolStrip toolMain;
		private ToolStripButton mmbExit;
		private ToolStripSeparator mmsConfig;
		private ToolStripButton mmbConfig;
		private ToolStripSeparator mmsHelp;
		private ToolStripButton mmbHelp;
		private ToolStripMenuItem mnuReport;
		private ToolStripMenuItem mnuSupport;
		private ToolStripMenuItem mnuHelp;
		private ToolStripMenuItem mnuUser;
		private ToolStripMenuItem mnuUserManage;
		/// <summary>
		/// The designer sets no Interval, so the WinForms default of 100 ms applies. It is enabled
		/// again only at the end of UserActivator.
		/// </summary>
		private System.Windows.Forms.Timer tmrUserRequest;
		private ToolStripMenuItem mnuLogin;
		private ToolStripMenuItem mnuLogout;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem mnuSend;
		private ToolStripSeparator toolStripMenuItem4;
		private ToolStripMenuItem mnuOperatorManage;
		private System.Windows.Forms.ToolStripMenuItem mnuWebManager;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem mnuQueryBrowse;
		private System.Windows.Forms.ToolStripMenuItem mnuUserDeviceManage;
        private ToolStripMenuItem gestioneNewsLetterToolStripMenuItem;
        private ToolStripMenuItem mnuWebStatistic;
		private ToolStripMenuItem mnuGestioneCorsiManage;
		private ToolStripMenuItem utentiToolStripMenuItem;
		private ToolStripMenuItem newsletterToolStripMenuItem;
		private ToolStripMenuItem gestioneFileToolStripMenuItem;
	    /// <summary>
	    /// Docked at the bottom in large bold red text; FormMain_Load replaces its designer text
	    /// with the environment label.
	    /// </summary>
	    private Label lblEnvironment;
	    private ToolStripMenuItem gestioneNewsToolStripMenuItem;
	    private ToolStripMenuItem gestioneNormativeToolStripMenuItem;
	    private ToolStripMenuItem gestionePrimoPianoToolStripMenuItem;
	    private ToolStripMenuItem gestioneCircolariToolStripMenuItem;
	    private ToolStripMenuItem gestioneSOToolStripMenuItem;
	    private ToolStripMenuItem scuolaMedicaToolStripMenuItem;
	    private ToolStripMenuItem messaggiInPrimaPaginaToolStripMenuItem;
	    private ToolStripMenuItem iscrittiToolStripMenuItem;
	    private ToolStripMenuItem datiFNOMCToolStripMenuItem;
	    private ToolStripMenuItem importaDaFileExcelToolStripMenuItem;
	    private ToolStripMenuItem importaIscrittiToolStripMenuItem;
	    private ToolStripMenuItem smartCardToolStripMenuItem;
	    private ToolStripMenuItem anagraficaIscrittiToolStripMenuItem;
	    private ToolStripMenuItem richiestePECToolStripMenuItem;
	    private ToolStripMenuItem trasparenzaToolStripMenuItem;
	    private ToolStripMenuItem consulenzeToolStripMenuItem;
	    private ToolStripMenuItem personaleToolStripMenuItem;
	    private ToolStripMenuItem concorsiToolStripMenuItem;
	    private ToolStripMenuItem performanceToolStripMenuItem;
	    private ToolStripMenuItem attivitàEProcedureToolStripMenuItem;
	    private ToolStripMenuItem regolamentToolStripMenuItem;
	    private ToolStripMenuItem provvedimentiToolStripMenuItem;
	    private ToolStripMenuItem gareToolStripMenuItem;
	    private ToolStripMenuItem bilanciToolStripMenuItem;
	    private ToolStripMenuItem immobiliToolStripMenuItem;
	    private ToolStripMenuItem farmacoVigilanzaToolStripMenuItem;
	    private ToolStripMenuItem informazioniECMToolStripMenuItem;
	    private ToolStripMenuItem informazioniToolStripMenuItem;
	    private ToolStripMenuItem fAQToolStripMenuItem;
	    private ToolStripMenuItem gestioneCasiCliniciToolStripMenuItem;
	    private ToolStripMenuItem certificatiCoGeAPSToolStripMenuItem;
	    private ToolStripMenuItem gestioneStampaToolStripMenuItem;
	    private ToolStripMenuItem rivistaScuolaMedicaToolStripMenuItem;
	    private ToolStripMenuItem rivistaSalernoMedicaToolStripMenuItem;
	    private ToolStripMenuItem fADToolStripMenuItem;
	    private ToolStripMenuItem archivioDocumentaleToolStripMenuItem;
	    private ToolStripMenuItem fattureElettronicheToolStripMenuItem;
	    private ToolStripMenuItem organiIstituzionaliToolStripMenuItem;
	    private ToolStripMenuItem altrePubblicazioniToolStripMenuItem;
	    private ToolStripMenuItem areaSOToolStripMenuItem;
	    private ToolStripMenuItem appPushNotificationToolStripMenuItem;
	    private ToolStripMenuItem pagineDiRaccordoToolStripMenuItem;
	    private ToolStripMenuItem pagineDiMenuToolStripMenuItem;
	    private ToolStripMenuItem segnalazioniAbusiToolStripMenuItem;
	    private ToolStripMenuItem newsletterCommissioneN10ToolStripMenuItem;
	    private ToolStripMenuItem smartCardDaStampareToolStripMenuItem;
	    private ToolStripMenuItem importazioneXLSToolStripMenuItem;
	    private ToolStripMenuItem gestioneInvioBollettiniToolStripMenuItem;
	}
}

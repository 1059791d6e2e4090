/*
 * Event handlers of the main form that drive a USB device through USBClass's shared OutputReport03
 * buffer. Each handler writes a command byte at index 1, and sometimes payload bytes after it,
 * then calls USBSendReport on USBClass.SelectedUSBDevice. Two checked-list boxes hold paired
 * policy options, and their handlers keep each pair to one checked item, mark the list as changed
 * in Tag and show its apply button; switching system tabs clears those marks. The policy, scaler
 * and reset handlers do nothing while USBClass.FormUpdating is set, so refreshing the controls
 * from code sends no commands.
 */
namespace GUI
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class Form1 : Form
	{
		/// <summary>
		/// Splits the list into two equal halves: item k of the first half pairs with item k +
		/// Count/2 of the second. The partner is always forced to the opposite of the selected
		/// item's current state. With 6 items, Count/2 is 3, so index 4 (above 2) pairs with index
		/// 1, and index 1 pairs with index 4. The pairing needs an even item count.
		/// </summary>
		private void checkedListBoxCoreAUSBPolicy_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!USBClass.FormUpdating)
			{
				buttonCoreAUSBPolicy.Visible = true;
				// Tag 1 marks the list as edited; SystemTabs_SelectedIndexChanged sets it back to
				// 0.
				checkedListBoxCoreAUSBPolicy.Tag = 1;
				// Compares the CheckState name as a string, so Indeterminate counts the same as
				// Unchecked.
				if (Convert.ToString(checkedListBoxCoreAUSBPolicy.GetItemCheckState(checkedListBoxCoreAUSBPolicy.SelectedIndex)) != "Checked")
				{
					if (checkedListBoxCoreAUSBPolicy.SelectedIndex > checkedListBoxCoreAUSBPolicy.Items.Count / 2 - 1)
					{
						checkedListBoxCoreAUSBPolicy.SetItemChecked(checkedListBoxCoreAUSBPolicy.SelectedIndex - checkedListBoxCoreAUSBPolicy.Items.Count / 2, true);
						checkedListBoxCoreAUSBPolicy.SetItemChecked(checkedListBoxCoreAUSBPolicy.SelectedIndex, false);
					}
					else
					{
						checkedListBoxCoreAUSBPolicy.SetItemChecked(checkedListBoxCoreAUSBPolicy.SelectedIndex + checkedListBoxCoreAUSBPolicy.Items.Count / 2, true);
						checkedListBoxCoreAUSBPolicy.SetItemChecked(checkedListBoxCoreAUSBPolicy.SelectedIndex, false);
					}
				}
				else if (checkedListBoxCoreAUSBPolicy.SelectedIndex > checkedListBoxCoreAUSBPolicy.Items.Count / 2 - 1)
				{
					checkedListBoxCoreAUSBPolicy.SetItemChecked(checkedListBoxCoreAUSBPolicy.SelectedIndex - checkedListBoxCoreAUSBPolicy.Items.Count / 2, false);
					checkedListBoxCoreAUSBPolicy.SetItemChecked(checkedListBoxCoreAUSBPolicy.SelectedIndex, true);
				}
				else
				{
					checkedListBoxCoreAUSBPolicy.SetItemChecked(checkedListBoxCoreAUSBPolicy.SelectedIndex + checkedListBoxCoreAUSBPolicy.Items.Count / 2, false);
					checkedListBoxCoreAUSBPolicy.SetItemChecked(checkedListBoxCoreAUSBPolicy.SelectedIndex, true);
				}
			}
		}

		/// <summary>
		/// Same half-list pairing as the core A handler, applied to the core B list and its button.
		/// </summary>
		private void checkedListBoxCoreBUSBPolicy_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!USBClass.FormUpdating)
			{
				buttonCoreBUSBPolicy.Visible = true;
				checkedListBoxCoreBUSBPolicy.Tag = 1;
				if (Convert.ToString(checkedListBoxCoreBUSBPolicy.GetItemCheckState(checkedListBoxCoreBUSBPolicy.SelectedIndex)) != "Checked")
				{
					if (checkedListBoxCoreBUSBPolicy.SelectedIndex > checkedListBoxCoreBUSBPolicy.Items.Count / 2 - 1)
					{
						checkedListBoxCoreBUSBPolicy.SetItemChecked(checkedListBoxCoreBUSBPolicy.SelectedIndex - checkedListBoxCoreBUSBPolicy.Items.Count / 2, true);
						checkedListBoxCoreBUSBPolicy.SetItemChecked(checkedListBoxCoreBUSBPolicy.SelectedIndex, false);
					}
					else
					{
						checkedListBoxCoreBUSBPolicy.SetItemChecked(checkedListBoxCoreBUSBPolicy.SelectedIndex + checkedListBoxCoreBUSBPolicy.Items.Count / 2, true);
						checkedListBoxCoreBUSBPolicy.SetItemChecked(checkedListBoxCoreBUSBPolicy.SelectedIndex, false);
					}
				}
				else if (checkedListBoxCoreBUSBPolicy.SelectedIndex > checkedListBoxCoreBUSBPolicy.Items.Count / 2 - 1)
				{
					checkedListBoxCoreBUSBPolicy.SetItemChecked(checkedListBoxCoreBUSBPolicy.SelectedIndex - checkedListBoxCoreBUSBPolicy.Items.Count / 2, false);
					checkedListBoxCoreBUSBPolicy.SetItemChecked(checkedListBoxCoreBUSBPolicy.SelectedIndex, true);
				}
				else
				{
					checkedListBoxCoreBUSBPolicy.SetItemChecked(checkedListBoxCoreBUSBPolicy.SelectedIndex + checkedListBoxCoreBUSBPolicy.Items.Count / 2, false);
					checkedListBoxCoreBUSBPolicy.SetItemChecked(checkedListBoxCoreBUSBPolicy.SelectedIndex, true);
				}
			}
		}

		/// <summary>
		/// Hides both apply buttons and clears both edit marks, so edits not yet applied stop being
		/// flagged once the tab changes.
		/// </summary>
		private void SystemTabs_SelectedIndexChanged(object sender, EventArgs e)
		{
			buttonCoreAUSBPolicy.Visible = false;
			checkedListBoxCoreAUSBPolicy.Tag = 0;
			buttonCoreBUSBPolicy.Visible = false;
			checkedListBoxCoreBUSBPolicy.Tag = 0;
		}

		/// <summary>
		/// The sender's Tag picks a preset table; CUSTOM hands off to ImportEDIDButton_Click and
		/// sends nothing here, because the send condition requires a non-CUSTOM tag.
		/// </summary>
		private void radioButtonEDID_Click(object sender, EventArgs e)
		{
			// Buffer for the 256-byte EDID block that the loop below sends.
			byte[] data = new byte[256];
			using (frmOneMoment frmOneMoment = new frmOneMoment())
			{
				string text = (string)((RadioButton)sender).Tag;
				if (text == "FHD")
				{
					Form1.FHDEDID.CopyTo(data, 0);
				}
				else if (text == "WQXGA")
				{
					Form1.WQXGAEDID.CopyTo(data, 0);
				}
				else if (text == "QHD")
				{
					Form1.QHDEDID.CopyTo(data, 0);
				}
				else if (text == "UHD")
				{
					Form1.UHDEDID.CopyTo(data, 0);
				}
				else if (text == "CUSTOM")
				{
					this.ImportEDIDButton_Click(sender, e);
				}
				else
				{
					// Thrown before the try block, so the catch below does not report it.
					throw new ArgumentOutOfRangeException("Bad Tag");
				}
				try
				{
					// The default button is No, so pressing Enter leaves the device unchanged.
					if (text != "CUSTOM" && MessageBox.Show("Update Selected EDID?", "Update Selected EDID?", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						// Sets all five preset buttons to image index 5 before sending.
						this.radioButtonFHD.ImageIndex = 5;
						this.radioButtonQHD.ImageIndex = 5;
						this.radioButtonWQXGA.ImageIndex = 5;
						this.radioButtonUHD.ImageIndex = 5;
						this.radioButtonCustom.ImageIndex = 5;
						frmOneMoment.StartPosition = FormStartPosition.Manual;
						frmOneMoment.Location = new Point(Form.ActiveForm.Location.X + Form.ActiveForm.Width / 2 - frmOneMoment.Width / 2, Form.ActiveForm.Location.Y + Form.ActiveForm.Height / 2 - frmOneMoment.Height / 2);
						frmOneMoment.Show();
						// Lets the wait form paint before the loop blocks the UI thread.
						System.Windows.Forms.Application.DoEvents();
						if (text != "CUSTOM")
						{
							// Sends 8 chunks at offsets 0, 32, … 224; each report holds command 3,
							// the offset, length 32, then 32 data bytes from index 4. The 500 ms
							// pause per chunk makes the upload take about 4 seconds.
							int i = 0;
							while (i < 256)
							{
								USBClass.OutputReport03[1] = 3;
								USBClass.OutputReport03[2] = (byte)i;
								USBClass.OutputReport03[3] = 32;
								for (int j = 0; j < 32; j++)
								{
									USBClass.OutputReport03[j + 4] = data[j + i];
								}
								USBClass.USBSendReport(USBClass.SelectedUSBDevice);
								System.Threading.Thread.Sleep(500);
								i += 32;
							}
							// Command 5 follows the last chunk; the bytes after index 1 still hold
							// the last chunk's values.
							USBClass.OutputReport03[1] = 5;
							USBClass.USBSendReport(USBClass.SelectedUSBDevice);
						}
					}
				}
				catch (Exception ex)
				{
					// Shows the failure in the status label as well as in the dialog.
					this.LabelUSBError.BackColor = Color.Red;
					this.LabelUSBError.Text = "EDID Update Error";
					MessageBox.Show(ex.ToString(), "EDID Update Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				finally
				{
					// Runs on success and on failure; the using block then disposes the wait form.
					if (frmOneMoment.Visible)
					{
						frmOneMoment.Hide();
					}
				}
			}
		}

		/// <summary>
		/// Command 31 toggles core A's scaler mode; nothing is sent unless USBGetSuccess is set.
		/// </summary>
		private void buttonCoreAScalerMode_Click(object sender, EventArgs e)
		{
			if (!USBClass.USBGetSuccess)
			{
				return;
			}
			if (!USBClass.FormUpdating)
			{
				this.Debug("Scaler Mode Enable/Disable Selected\n");
				USBClass.OutputReport03[1] = 31;
				USBClass.USBSendReport(USBClass.SelectedUSBDevice);
			}
		}
		/// <summary>
		/// Same as core A but sends command 32.
		/// </summary>
		private void buttonCoreBScalerMode_Click(object sender, EventArgs e)
		{
			if (!USBClass.USBGetSuccess)
			{
				return;
			}
			if (!USBClass.FormUpdating)
			{
				this.Debug("Scaler Mode Enable/Disable Selected\n");
				USBClass.OutputReport03[1] = 32;
				USBClass.USBSendReport(USBClass.SelectedUSBDevice);
			}
		}

		/// <summary>
		/// After confirmation it sends command 33. A second prompt then chooses OK to send 129 or
		/// Cancel to send 33 again. LastUSBDevicesFound is set to 0 after every send.
		/// </summary>
		private void extenderUpdateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!USBClass.USBGetSuccess)
			{
				return;
			}
			if (MessageBox.Show("Update Extender Firmware?", "Extender Firmware Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.OK)
			{
				return;
			}
			USBClass.OutputReport03[1] = 33;
			USBClass.USBSendReport(USBClass.SelectedUSBDevice);
			USBClass.LastUSBDevicesFound = 0u;
			if (MessageBox.Show("Upload Extender Firmware Now, Press OK to REBOOT or CANCEL", "Extender Firmware Update", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Cancel)
			{
				this.WaitMessage.Text = "Rebooting...";
				System.Windows.Forms.Application.DoEvents();
				USBClass.OutputReport03[1] = 129;
				USBClass.USBSendReport(USBClass.SelectedUSBDevice);
				USBClass.LastUSBDevicesFound = 0u;
				this.WaitMessage.Visible = false;
				return;
			}
			this.WaitMessage.Text = "";
			System.Windows.Forms.Application.DoEvents();
			USBClass.OutputReport03[1] = 33;
			USBClass.USBSendReport(USBClass.SelectedUSBDevice);
			USBClass.LastUSBDevicesFound = 0u;
			this.WaitMessage.Visible = false;
		}

		/// <summary>
		/// Sends command 34 when the reset box is clicked, guarded like the scaler buttons.
		/// </summary>
		private void checkBoxReset_Click(object sender, EventArgs e)
		{
			if (!USBClass.USBGetSuccess)
			{
				return;
			}
			if (!USBClass.FormUpdating)
			{
				this.Debug("Power Reset Enabled\n");
				USBClass.OutputReport03[1] = 34;
				USBClass.USBSendReport(USBClass.SelectedUSBDevice);
			}
		}

		/// <summary>
		/// Frees the designer's component container, then the base form's resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

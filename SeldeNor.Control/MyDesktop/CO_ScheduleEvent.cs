/*
 * Shows one schedule entry as a memo label beside an icon and carries out the ScheduleInterface
 * actions on it. CurrentSchedule has to be set first, because finishing, removing, moving and memo
 * editing all work on the stored schedule, sending it to ScheduleProxy or the memo form. After a
 * successful server action the control is hidden, not removed from its parent. Selection is shown
 * by BackColor and reported through AfterSelect, using a number taken from the last character of
 * the control's Name.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SeldeNor.Entity.FolderAndDocument;
using SeldeNor.OperateProxy;
using SeldeNor.OperateProxy.FolderAndDocument;
using SeldeNor.Utility;

namespace SeldeNor.Control.MyDesktop
{
    [DefaultEvent("AfterSelect")]
    public partial class CO_ScheduleEvent : UserControl,ScheduleInterface
    {
              /// <summary>
              /// Assigned only through the CurrentSchedule setter and stays null until then.
              /// </summary>
              private ScheduleProperty schedule;

              public CO_ScheduleEvent()
        {
            InitializeComponent();
        }

        #region ScheduleInterface 成员

              public void EmailDocument()
              {
                  // Throws unconditionally, so any caller of this interface member has to catch
                  // it.
                  throw new Exception("暂不支持 收发邮件功能");
              }

              public void FinishSchedule()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The finish time is stamped on the shared object before the proxy call, so it
                // stays set even when the server rejects the request.
                schedule.FinishDate = DateTime.Now;
                ReturnMessage message = ScheduleProxy.FinishSchedule(schedule);
                if (!message.ReturnResult)
                {
                    MessageBox.Show(message.Message, "完成日程安排失败",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Only hidden: the control stays in its parent's Controls collection.
                    this.Visible = false;
                }
            }
            catch(Exception ex)
            {
                Log.AddErrorLog("CO_ScheduleEvent", "FinishSchedule", "OperateProxy", ex.Message);
                MessageBox.Show("完成日程安排失败,名称：" + ex.Message, "完成日程安排失败",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

              public void OpenDocument()
              {
                  throw new Exception("暂不支持 打开文档功能");
              }

              public void OpenMeno()
              {
                  // ShowDialog blocks until the form closes; the label changes only if the form
                  // reports success, and the memo is read back from the form's Schedule.
                  FRM_ModifyScheduleMeno frm_Modify = new FRM_ModifyScheduleMeno();
                  frm_Modify.Schedule = schedule;
                  frm_Modify.ShowDialog();
                  if (frm_Modify.IsUpdateSuccess)
                  {
                      lblMemo.Text = "备忘：" + frm_Modify.Schedule.Meno;
                  }
                  // Modal forms shown with ShowDialog are not disposed on close, so they are
                  // disposed here.
                  frm_Modify.Dispose();
                  frm_Modify = null;
              }

              public void RemoveSchedule()
        {
            try
            {
                // This action reports success as a plain bool, so a failure shows a fixed text
                // instead of a server message.
                bool success = ScheduleProxy.RemoveSchedule(schedule);
                if (!success)
                {
                    MessageBox.Show("移除日程安排失败.请联系管理员！", "日程安排", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
                else
                {
                    this.Visible = false;
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show("移除日程安排失败，错误：" + ex.Message, "日程安排", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                SeldeNor.Utility.Log.AddErrorLog("CO_ScheduleEvent", "EmailDocument", "OperateProxy", ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

              public void RemoveTomorrow()
              {
                  try
                  {
                      this.Cursor = Cursors.WaitCursor;
                      // On success the row is hidden, like a finished or removed entry.
                      ReturnMessage message = ScheduleProxy.UpdateWorkDocumentToTomorrow(schedule);
                      bool success = message.ReturnResult;
                      if (!success)
                      {
                          MessageBox.Show(message.Message, "转移日程安排失败",
                                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                      }
                      else
                      {
                          this.Visible = false;
                      }
                  }
                  catch (Exception ex)
                  {
                      MessageBox.Show("转移日程安排失败，名称：" + ex.Message, "转移日程安排失败",
                                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                      SeldeNor.Utility.Log.AddErrorLog("ScheduleEvent", "RemoveTomorrow","OperateProxy", ex.Message);

                  }
                  finally
                  {
                      this.Cursor = Cursors.Default;
                  }
              }

              public ScheduleProperty CurrentSchedule
              {
                  get
                  {
                      return schedule;
                  }
                  set
                  {
                      // A null assignment is ignored, keeping the previous schedule and label
                      // text.
                      if (value != null)
                      {
                          schedule = value;
                          lblMemo.Text = "备忘：" + schedule.Meno;
                      }
                  }
              }

              public bool Selected
              {
                  get
                  {
                      // Selection has no separate field: it is read from BackColor, so code that
                      // changes BackColor also changes Selected.
                      return this.BackColor == Color.SkyBlue;
                  }
                  set
                  {
                      if (value)
                      {
                          this.BackColor = Color.SkyBlue;
                      }
                      else
                      {
                          this.BackColor = Color.AliceBlue;
                      }
                      // The event is raised on every set, including deselection and repeating the
                      // same value.
                      if (AfterSelect != null)
                      {
                          // The last character of Name is parsed as the index, e.g. a control
                          // named "scheduleEvent3" raises AfterSelect(3); a name ending in a
                          // non-digit makes Convert.ToInt16 throw.
                          AfterSelect(Convert.ToInt16(this.Name.Substring(this.Name.Length - 1)));
                      }
                  }
              }

              public event Schedule_AfterSelect AfterSelect;

              #endregion
              #region 私有方法
              private void lblMemo_Click(object sender, EventArgs e)
              {

                  // Clicking paints the selected color directly instead of going through the
                  // Selected setter, then raises the same index, leaving any deselection of other
                  // rows to subscribers.
                  this.BackColor = Color.SkyBlue;
                  if (AfterSelect != null)
                  {
                     AfterSelect(Convert.ToInt16(this.Name.Substring(this.Name.Length - 1)));
                  }
              }
              #endregion
      }
}

/*
 * Shows a topmost connect dialog with one input control whose text holds a group, a user and a
 * password separated by '|'. The caller hands in a LicenseManager with SetItemInfo before showing
 * it. The connect button checks the three parts against that object's three custom values and,
 * only on a match, stores them, sets DialogResult to OK and closes. Afterwards the getters return
 * the matched group, user and password, or empty strings if no match happened.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

/// <summary>
/// 共通フォーム : パスワード入力
/// </summary>
public sealed class ItemSelectionDialog : BaseDialog {
    private System.ComponentModel.IContainer components;
    private DateInputControl txtLogin;
    private Button btnConnect;

    /// <summary>
    /// Must be set through SetItemInfo before the connect button is pressed, because LoginNameInput
    /// reads it directly.
    /// </summary>
    private LicenseManager dataServer;
    private string u_user_group_name;
    private string u_user_name;
    private string u_user_password;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public ItemSelectionDialog() {
        this.InitializeComponent();

        this.TopMost = true;

        this.u_user_group_name = string.Empty;
        this.u_user_name = String.Empty;
        this.u_user_password = String.Empty;

        // フォームの Load 時のイベント ハンドラを定義します。
        this.Load += new System.EventHandler(this.ConnectToDBForm_Load);

        // Enter triggers btnConnect, since the inherited okButton is hidden in this dialog.
        this.AcceptButton = btnConnect;
    }

    /// <summary>
    /// リソースを解放します。
    /// </summary>
    /// <param name="disposing">マネージド リソースが破棄される場合 <c>true</c>、破棄されない場合は <c>false</c>。</param>
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }


    private void InitializeComponent() {
        this.txtLogin = new DateInputControl();
        this.btnConnect = new Button();
        this.SuspendLayout();
        // 
        // cancelButton
        // 
        this.cancelButton.Location = new System.Drawing.Point(246, 78);
        this.cancelButton.TabIndex = 3;
        // 
        // okButton
        // 
        this.okButton.Location = new System.Drawing.Point(96, 78);
        this.okButton.TabIndex = 4;
        this.okButton.Visible = false;
        // 
        // divider
        // 
        this.divider.Location = new System.Drawing.Point(4, 70);
        this.divider.Size = new System.Drawing.Size(326, 2);
        this.divider.TabIndex = 1;
        // 
        // txtLogin
        // 
        this.txtLogin.Location = new System.Drawing.Point(12, 8);
        this.txtLogin.Name = "txtLogin";
        this.txtLogin.Size = new System.Drawing.Size(312, 56);
        this.txtLogin.TabIndex = 0;
        // 
        // btnConnect
        // 
        this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnConnect.Location = new System.Drawing.Point(8, 78);
        this.btnConnect.Name = "btnConnect";
        this.btnConnect.Size = new System.Drawing.Size(80, 28);
        this.btnConnect.TabIndex = 2;
        this.btnConnect.Text = "接続(&O)";
        this.btnConnect.UseVisualStyleBackColor = true;
        this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
        // 
        // ItemSelectionDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(334, 114);
        this.Controls.Add(this.btnConnect);
        this.Controls.Add(this.txtLogin);
        this.Name = "ConnectToDBForm";
        this.Text = "接続";
        this.Controls.SetChildIndex(this.txtLogin, 0);
        this.Controls.SetChildIndex(this.btnConnect, 0);
        this.Controls.SetChildIndex(this.okButton, 0);
        this.Controls.SetChildIndex(this.cancelButton, 0);
        this.Controls.SetChildIndex(this.divider, 0);
        this.ResumeLayout(false);

    }

    private void ConnectToDBForm_Load(object sender, System.EventArgs e) {
        if (this.DesignMode) return;
        this.txtLogin.Focus();
    }

    internal LicenseManager GetItemInfo() {
        return dataServer;
    }

    internal void SetItemInfo(LicenseManager value) {
        dataServer = value;
    }

    internal string GetGroupName() {
        return this.u_user_group_name;
    }

    internal string GetUserName() {
        return this.u_user_name;
    }

    internal string GetPassword() {
        return this.u_user_password;
    }

    /// <summary>
    /// 接続ボタンクリック
    /// </summary>
    private void btnConnect_Click(object sender, System.EventArgs e) {
        try {
            this.Cursor = Cursors.WaitCursor;
            // A failed match shows an error and returns without closing so the user can try again,
            // and the finally block still restores the cursor.
            if (!this.LoginNameInput()) {
                ErrorReporter.ShowError(this, StringResolver.ResolveString(-925004686));
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        } catch (System.Exception ex) {
            ErrorReporter.ShowError(this, ex);
        } finally {
            this.Cursor = Cursors.Default;
        }
        return;
    }

    /// <summary>
    /// ログイン名をセットします。
    /// </summary>
    /// <returns>成功した場合は True 、失敗した場合は False</returns>
    private bool LoginNameInput() {
        string wkLoginName = this.txtLogin.GetDateText();
        // Example: "sales|alice|pw" gives group "sales", user "alice" and password "pw", and any
        // parts after the third are ignored.
        string[] loginNameArray = wkLoginName.Split('|');
        string loginGroupName = loginNameArray[0];
        string loginUserName = loginNameArray[1];
        string loginUserPassword = loginNameArray[2];

        if (this.dataServer.GetCustomOne() == loginGroupName
            && this.dataServer.GetCustomTwo() == loginUserName
            && this.dataServer.GetCustomThree() == loginUserPassword) {
            this.u_user_group_name = loginGroupName;
            this.u_user_name = loginUserName;
            this.u_user_password = loginUserPassword;
            return true;
        }
        return false;
    }
}

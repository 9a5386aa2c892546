/*
 * Lets the user pick a security question from a fixed list and enter its answer for a
 * BaiduLoginAccount. Init fills the list and, if the account's saved question is in it, shows that
 * question with its saved answer. With no saved question, Init unchecks cbxSetQA, which disables
 * both inputs. Saving with the box checked requires a non-blank answer; saving with it unchecked
 * stores empty strings. Only a non-accelerate account is updated and persisted; for an accelerate
 * account the dialog just closes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using veldaBex.Search.RankHelper.Business;
using veldaBex.Search.RankHelper.Entity;

namespace veldaBex.Search.RankHelper.UI
{
    public partial class PhoenixAccountQASettingForm : Form
    {
        private BaiduLoginAccount user = null;

        //设置该账号是否为加速账号
        private bool _isAccelerateAccount = false;

        public PhoenixAccountQASettingForm(BaiduLoginAccount user)
        {
            InitializeComponent();
            this.user = user;
            Init();
        }

        public PhoenixAccountQASettingForm(BaiduLoginAccount user, bool isAccelerateAccount)
        {
            InitializeComponent();
            this.user = user;
            _isAccelerateAccount = isAccelerateAccount;
            Init();
        }

        private void Init()
        {
            var questions = GetQuestionList();
            cmbQuestions.DataSource = questions;
            // A saved question missing from the fixed list leaves the combo on its default item,
            // and the box stays checked.
            if (!string.IsNullOrEmpty(user.Question))
            {
                if (questions.Any(item => item.Equals(user.Question)))
                {
                    cmbQuestions.Text = user.Question;
                    txtAnswer.Text = user.Answer;
                    txtAnswer.Focus();
                }
            }
            else
            {
                // This raises cbxSetQA_CheckedChanged, which disables the question and answer
                // inputs.
                cbxSetQA.Checked = false;
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            var strQuestion = string.Empty;
            var strAnswer = string.Empty;
            if (this.cbxSetQA.Checked)
            {
                strAnswer = this.txtAnswer.Text.Trim();
                // The error icon is attached to the checkbox, not to the answer box.
                if (string.IsNullOrEmpty(strAnswer))
                {
                    this.errorProvider.Clear();
                    this.errorProvider.SetError(this.cbxSetQA, "密保答案不能为空");
                    return;
                }

                strQuestion = this.cmbQuestions.Text.Trim();
            }

            //是否是加速账号
            if (this._isAccelerateAccount == false)
            {
                RankHelperBusiness bus = new RankHelperBusiness();
                user.Question = strQuestion;
                user.Answer = strAnswer;
                bus.UpdateSEMUserSecret(user.ID, strQuestion, strAnswer);
            }
            this.Close();
        }

        private void cmbAccounts_TextChanged(object sender, EventArgs e)
        {
            // Refills the saved answer only when the chosen question matches the saved one.
            // Otherwise the current text is kept and selected.
            if (!string.IsNullOrEmpty(user.Question) && user.Question.Equals(this.cmbQuestions.Text))
            {
                this.txtAnswer.Text = user.Answer;
            }
            this.txtAnswer.Focus();
            this.txtAnswer.SelectAll();
        }

        private void cbxSetQA_CheckedChanged(object sender, EventArgs e)
        {
            this.cmbQuestions.Enabled = this.cbxSetQA.Checked;
            this.txtAnswer.Enabled = this.cbxSetQA.Checked;
        }
        /// <summary>
        /// 获取密保列表
        /// </summary>
        /// <returns></returns>
        private IList<string> GetQuestionList()
        {
            return new List<string> { "您父亲的全名？", "您母亲的全名？", "您配偶的全名？", "您父亲的生日？", "您母亲的生日？", "您初中最好朋友的生日？", "您初中最好朋友的全名？", "您就读的小学的全称？", "您就读的中学的全称？", "您身份证的最后八位？", "您绑定的手机号？" };
        }
    }
}

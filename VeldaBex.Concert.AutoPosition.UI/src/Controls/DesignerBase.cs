/*
 * Base class for the condition editor controls. It defines GetValue, SetValue and ValidateControl
 * as virtual hooks with neutral defaults: no value, ignored input, and successful validation with
 * an empty message. Subclasses replace the hooks they need; ConditionStandardConversionDesigner
 * overrides all three.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VeldaBex.Concert.AutoPosition.UI.Controls
{
    public class DesignerBase : UserControl
    {
        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DesignerBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 获取控件的值
        /// </summary>
        /// <returns></returns>
        public virtual object GetValue()
        {
            // Null signals that this base editor holds no value of its own.
            return null;
        }

        /// <summary>
        /// 设置控件的值
        /// </summary>
        /// <param name="obj"></param>
        public virtual void SetValue(object obj)
        {
        }

        /// <summary>
        /// The default accepts every state; overrides return false on failure and may put an
        /// explanation in message.
        /// </summary>
        public virtual bool ValidateControl(out string message)
        {
            message = String.Empty;
            return true;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DesignerBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DesignerBase";
            this.Size = new System.Drawing.Size(393, 24);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

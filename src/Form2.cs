/*
 * A dialog for changing the password kept in user settings. The user types the current password, a
 * new one and a confirmation into three masked boxes, then presses the button, which checks all
 * three and saves the new value. Each control property attaches or detaches its event handler
 * whenever a control is assigned to it. The constructor builds the controls through those
 * properties, so the handlers are in place before the form is shown. Every instance is also
 * recorded, through weak references, in one static list shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DoubleTool.My;

namespace DoubleTool
{
    [DesignerGenerated()]
    public class Form2 : Form
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The finally block makes sure the base form is disposed even if disposing the
            // component container throws.
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private IContainer components;

        /// <summary>
        /// Builds the layout: three masked boxes of at most 9 characters each, with labels, above
        /// the button. ControlBox is false, so the title bar has no close button.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Button1 = new Button();
            TextBox1 = new TextBox();
            TextBox2 = new TextBox();
            TextBox3 = new TextBox();
            Label1 = new Label();
            Label2 = new Label();
            Label3 = new Label();
            SuspendLayout();
            // 
            // Button1
            // 
            Button1.Location = new Point(12, 122);
            Button1.Name = "Button1";
            Button1.Size = new Size(200, 23);
            Button1.TabIndex = 0;
            Button1.Text = "Change";
            Button1.UseVisualStyleBackColor = true;
            // 
            // TextBox1
            // 
            TextBox1.Location = new Point(112, 12);
            TextBox1.MaxLength = 9;
            TextBox1.Name = "TextBox1";
            TextBox1.PasswordChar = '*';
            TextBox1.Size = new Size(100, 20);
            TextBox1.TabIndex = 1;
            // 
            // TextBox2
            // 
            TextBox2.Location = new Point(112, 38);
            TextBox2.MaxLength = 9;
            TextBox2.Name = "TextBox2";
            TextBox2.PasswordChar = '*';
            TextBox2.Size = new Size(100, 20);
            TextBox2.TabIndex = 2;
            // 
            // TextBox3
            // 
            TextBox3.Location = new Point(112, 64);
            TextBox3.MaxLength = 9;
            TextBox3.Name = "TextBox3";
            TextBox3.PasswordChar = '*';
            TextBox3.Size = new Size(100, 20);
            TextBox3.TabIndex = 3;
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(11, 16);
            Label1.Name = "Label1";
            Label1.Size = new Size(90, 13);
            Label1.TabIndex = 4;
            Label1.Text = "CurrentPassword";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(11, 42);
            Label2.Name = "Label2";
            Label2.Size = new Size(74, 13);
            Label2.TabIndex = 5;
            Label2.Text = "NewPassword";
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new Point(11, 68);
            Label3.Name = "Label3";
            Label3.Size = new Size(89, 13);
            Label3.TabIndex = 6;
            Label3.Text = "CureentNewPass";
            // 
            // Form2
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(224, 157);
            ControlBox = false;
            Controls.Add(Label3);
            Controls.Add(Label2);
            Controls.Add(Label1);
            Controls.Add(TextBox3);
            Controls.Add(TextBox2);
            Controls.Add(TextBox1);
            Controls.Add(Button1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form2";
            Text = "Changed Password";
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual Button Button1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Button1;
            }

            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // The same delegate is used for removal and addition, so the handler leaves the
                // old button before it is attached to the new one. Because of this, a control is
                // never wired twice, and a replaced control stops raising Button1_Click.
                EventHandler handler = Button1_Click;
                if (_Button1 is not null)
                {
                    _Button1.Click -= handler;
                }

                // Assigning null only unhooks the old control and leaves the property empty.
                _Button1 = value;
                if (_Button1 is not null)
                {
                    _Button1.Click += handler;
                }
            }
        }

        internal virtual TextBox TextBox1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _TextBox1;
            }

            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = TextBox1_TextChanged;
                if (_TextBox1 is not null)
                {
                    _TextBox1.TextChanged -= handler;
                }

                _TextBox1 = value;
                if (_TextBox1 is not null)
                {
                    _TextBox1.TextChanged += handler;
                }
            }
        }

        internal virtual TextBox TextBox2
        {
            [DebuggerNonUserCode()]
            get
            {
                return _TextBox2;
            }

            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = TextBox2_TextChanged;
                if (_TextBox2 is not null)
                {
                    _TextBox2.TextChanged -= handler;
                }

                _TextBox2 = value;
                if (_TextBox2 is not null)
                {
                    _TextBox2.TextChanged += handler;
                }
            }
        }

        internal virtual TextBox TextBox3
        {
            [DebuggerNonUserCode()]
            get
            {
                return _TextBox3;
            }

            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = TextBox3_TextChanged;
                if (_TextBox3 is not null)
                {
                    _TextBox3.TextChanged -= handler;
                }

                _TextBox3 = value;
                if (_TextBox3 is not null)
                {
                    _TextBox3.TextChanged += handler;
                }
            }
        }

        internal virtual Label Label1
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label1;
            }

            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label1 = value;
            }
        }

        internal virtual Label Label2
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }

            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual Label Label3
        {
            [DebuggerNonUserCode()]
            get
            {
                return _Label3;
            }

            [DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        [AccessedThroughProperty("Button1")]
        private Button _Button1;

        [AccessedThroughProperty("TextBox1")]
        private TextBox _TextBox1;

        [AccessedThroughProperty("TextBox2")]
        private TextBox _TextBox2;

        [AccessedThroughProperty("TextBox3")]
        private TextBox _TextBox3;

        [AccessedThroughProperty("Label1")]
        private Label _Label1;

        [AccessedThroughProperty("Label2")]
        private Label _Label2;

        [AccessedThroughProperty("Label3")]
        private Label _Label3;
        /// <summary>
        /// Holds weak references, so listing a form here does not keep a closed form alive.
        /// </summary>
        private static List<WeakReference> __ENCList = new List<WeakReference>();

        [DebuggerNonUserCode()]
        public Form2()
        {
            __ENCAddToList(this);
            // Runs after registration; it assigns every control through its property, which is
            // what wires the TextChanged and Click handlers.
            InitializeComponent();
        }

        [DebuggerNonUserCode()]
        private static void __ENCAddToList(object value)
        {
            lock (__ENCList)
            {
                // Compacts only when the next Add would grow the list, so the cost is spread out.
                if (__ENCList.Count == __ENCList.Capacity)
                {
                    // Trim entries with dead WeakReferences
                    int i = 0;
                    int count = __ENCList.Count - 1;
                    int index = 0;
                    // Moves live references to the front, keeping their order; index counts how
                    // many survive. Example: with capacity 4 and entries [alive, dead, alive,
                    // dead], the two live ones end up at 0 and 1, and index becomes 2.
                    while (i <= count)
                    {
                        if (__ENCList[i].IsAlive)
                        {
                            if (i != index)
                                __ENCList[index] = __ENCList[i];
                            index += 1;
                        }
                        i += 1;
                    }
                    __ENCList.RemoveRange(index, __ENCList.Count - index);
                    // Shrinks the capacity to the surviving count, so the next compaction happens
                    // after the list fills and grows again.
                    __ENCList.Capacity = __ENCList.Count;
                }

                __ENCList.Add(new WeakReference(value));
            }
        }

    private void TextBox1_TextChanged(object sender, EventArgs e)
    {
        // CompareString treats null as an empty string, so this matches text that is empty or only
        // whitespace. Such text is cleared, which throws away spaces typed on their own.
        if (Operators.CompareString(TextBox1.Text.Trim(), null, false) == 0)
            TextBox1.Text = "";
    }

    private void TextBox2_TextChanged(object sender, EventArgs e)
    {
        if (Operators.CompareString(TextBox2.Text.Trim(), null, false) == 0)
            TextBox2.Text = "";
    }

    /// <summary>
    /// Does nothing, so the confirmation box keeps whatever is typed, spaces included.
    /// </summary>
    private void TextBox3_TextChanged(object sender, EventArgs e)
    {
    }

    private void Button1_Click(object sender, EventArgs e)
    {
        // All three checks must pass. The current password must match the stored one exactly, case
        // included, because the compare is binary. The confirmation must equal the new password.
        // The new password must not be blank once trimmed. Example: stored "abc", current "abc",
        // new and confirmation "xyz" succeeds; new "   " fails the blank check.
        if (Operators.CompareString(TextBox1.Text, MySettingsProperty.Settings.password, false) == 0 && Operators.CompareString(TextBox3.Text, TextBox2.Text, false) == 0 && Operators.CompareString(TextBox2.Text.Trim(), null, false) != 0)
        {
            // Stores the text exactly as typed, untrimmed, so " a" is kept with its leading space.
            MySettingsProperty.Settings.password = TextBox2.Text;
            // Saves at once, so the change persists even if the application never reaches its
            // shutdown save.
            MySettingsProperty.Settings.Save();
            Interaction.MsgBox("Password Changed!", MsgBoxStyle.Information);
        }
        else
            Interaction.MsgBox("Worng!", MsgBoxStyle.Critical);
    }
}
}

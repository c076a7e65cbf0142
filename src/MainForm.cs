namespace GArphics
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The main window: nine display slots, numbered 0 to 8, each holding a tree in its Tag and the
    /// image drawn from it, and the commands that make, breed and animate them. Images are drawn
    /// by background workers, at most NumberOfThreads of them at once.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Width and height of every image, in pixels.
        /// </summary>
        private const int ImageSize = 150;

        private static Random _oRandomizer = new Random();

        /// <summary>
        /// Workers that wait for a free thread, started first queued first.
        /// </summary>
        private Queue<BackgroundWorker> _oWaitingWorkers = new Queue<BackgroundWorker>();

        /// <summary>
        /// Number of the newest drawing queued for each slot. Only that drawing is shown, so a
        /// late result never overwrites a newer image or an image of a newer tree.
        /// </summary>
        private int[] _aNewestDrawings = new int[9];

        private bool[] _aSelected = new bool[9];

        /// <summary>
        /// The slot being animated, or -1, and the number of its frame being drawn.
        /// </summary>
        private int _iAnimationBox = -1;
        private int _iAnimationStep;

        internal int RunningWorkers;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws the tree into a new bitmap. Pixel (iX, iY) shows the tree's value at X = Xmin +
        /// dXShift + (Xmax - Xmin) * iX / width and Y = Ymin + (Ymax - Ymin) * iY / height as a grey
        /// of |value * 255| mod 256, or 0 where that is not a number. A channel whose modifier is
        /// set adds its channel value to the grey, mod 256.
        /// </summary>
        public static Bitmap DrawTree(Tree oTree, int iWidth, int iHeight, double dXShift)
        {
            Bitmap oBitmap = new Bitmap(iWidth, iHeight);

            for (int iX = 0; iX < iWidth; iX++)
            {
                double dX = oTree.Xmin + dXShift + (oTree.Xmax - oTree.Xmin) * iX / iWidth;

                for (int iY = 0; iY < iHeight; iY++)
                {
                    double dY = oTree.Ymin + (oTree.Ymax - oTree.Ymin) * iY / iHeight;

                    // A NaN or infinite value gives NaN here.
                    double dGrey = Math.Abs(oTree.GetValue(dX, dY) * 255) % 256;
                    int iGrey = double.IsNaN(dGrey) ? 0 : (int)dGrey;

                    oBitmap.SetPixel(iX, iY, Color.FromArgb(
                        ModifyChannel(iGrey, oTree.RedChannelModifier, oTree.RedChannelValue),
                        ModifyChannel(iGrey, oTree.GreenChannelModifier, oTree.GreenChannelValue),
                        ModifyChannel(iGrey, oTree.BlueChannelModifier, oTree.BlueChannelValue)));
                }
            }

            return oBitmap;
        }

        private static int ModifyChannel(int iGrey, bool bModifier, int iChannelValue)
        {
            return bModifier ? (iGrey + iChannelValue) % 256 : iGrey;
        }

        /// <summary>
        /// Opening the window does what New does.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            btnNew_Click(sender, e);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            Operator.FailValue = global::GArphics.Properties.Settings.Default.FailValue;

            for (int iBox = 0; iBox < pbxImages.Length; iBox++)
            {
                SetTree(iBox, Tree.CreateRandomTree());
            }

            ClearSelection();
        }

        /// <summary>
        /// Selected slots stay. Every other slot gets the one selected tree, or a child of two
        /// different selected trees crossed, and then mutates it MutateAmountMin to MutateAmountMax
        /// times.
        /// </summary>
        private void btnBreed_Click(object sender, EventArgs e)
        {
            List<Tree> lParents = new List<Tree>();
            for (int iBox = 0; iBox < pbxImages.Length; iBox++)
            {
                if (_aSelected[iBox])
                {
                    lParents.Add((Tree)pbxImages[iBox].Tag);
                }
            }

            if (lParents.Count == 0)
            {
                MessageBox.Show("Select one or more images to breed.");
                return;
            }

            // The second child of a crossing waits here for the next slot.
            Tree oSpareChild = null;

            for (int iBox = 0; iBox < pbxImages.Length; iBox++)
            {
                if (_aSelected[iBox])
                {
                    continue;
                }

                Tree oChild = lParents[0];
                if (oSpareChild != null)
                {
                    oChild = oSpareChild;
                    oSpareChild = null;
                }
                else if (lParents.Count > 1)
                {
                    // The second parent is drawn from the others, so the two always differ.
                    int iParent1 = _oRandomizer.Next(lParents.Count);
                    int iParent2 = (iParent1 + 1 + _oRandomizer.Next(lParents.Count - 1)) % lParents.Count;
                    Tree.Cross(lParents[iParent1], lParents[iParent2], out oChild, out oSpareChild);
                }

                int iMutations = _oRandomizer.Next(global::GArphics.Properties.Settings.Default.MutateAmountMin,
                    global::GArphics.Properties.Settings.Default.MutateAmountMax + 1);
                for (int iMutation = 0; iMutation < iMutations; iMutation++)
                {
                    oChild = oChild.Mutate();
                }

                SetTree(iBox, oChild);
            }

            ClearSelection();
        }

        private void btnAnimate_Click(object sender, EventArgs e)
        {
            int iBox = Array.IndexOf(_aSelected, true);
            if (iBox < 0 || Array.LastIndexOf(_aSelected, true) != iBox)
            {
                MessageBox.Show("Select one image to animate.");
                return;
            }

            // An animation still running in another slot ends with that image back in place.
            if (_iAnimationBox >= 0 && _iAnimationBox != iBox)
            {
                QueueDrawing(_iAnimationBox, 0);
            }

            _iAnimationBox = iBox;
            _iAnimationStep = 0;
            DrawNextAnimationFrame();
        }

        /// <summary>
        /// Frame k of AnimationStepMax has the X range moved by k / AnimationStepMax of its width,
        /// so the picture slides by one whole width. The drawing after the last frame puts the
        /// image back in place and ends the animation.
        /// </summary>
        private void DrawNextAnimationFrame()
        {
            Tree oTree = (Tree)pbxImages[_iAnimationBox].Tag;
            int iAnimationStepMax = global::GArphics.Properties.Settings.Default.AnimationStepMax;

            _iAnimationStep += 1;
            if (_iAnimationStep <= iAnimationStepMax)
            {
                QueueDrawing(_iAnimationBox, _iAnimationStep * (oTree.Xmax - oTree.Xmin) / iAnimationStepMax);
            }
            else
            {
                QueueDrawing(_iAnimationBox, 0);
                _iAnimationBox = -1;
            }
        }

        /// <summary>
        /// The stored FailValue applies again once the dialog has stored what was typed.
        /// </summary>
        private void btnSettings_Click(object sender, EventArgs e)
        {
            using (SettingsForm oSettingsForm = new SettingsForm())
            {
                oSettingsForm.ShowDialog(this);
            }

            Operator.FailValue = global::GArphics.Properties.Settings.Default.FailValue;
        }

        internal void pbxImage_Click(object sender, EventArgs e)
        {
            int iBox = Array.IndexOf(pbxImages, sender);
            SetSelected(iBox, !_aSelected[iBox]);
        }

        /// <summary>
        /// A selected slot shows a red frame around its image.
        /// </summary>
        private void SetSelected(int iBox, bool bSelected)
        {
            _aSelected[iBox] = bSelected;
            pbxImages[iBox].BackColor = bSelected ? Color.Red : SystemColors.Control;
        }

        private void ClearSelection()
        {
            for (int iBox = 0; iBox < pbxImages.Length; iBox++)
            {
                SetSelected(iBox, false);
            }
        }

        /// <summary>
        /// Puts a tree into a slot and draws it. A slot that gets a new tree is no longer animated.
        /// </summary>
        private void SetTree(int iBox, Tree oTree)
        {
            pbxImages[iBox].Tag = oTree;

            if (iBox == _iAnimationBox)
            {
                _iAnimationBox = -1;
            }

            QueueDrawing(iBox, 0);
        }

        /// <summary>
        /// Queues a worker that draws the slot's tree with its X range moved by dXShift. The
        /// result is shown only if no newer drawing was queued for the slot meanwhile.
        /// </summary>
        private void QueueDrawing(int iBox, double dXShift)
        {
            Tree oTree = (Tree)pbxImages[iBox].Tag;
            int iDrawing = ++_aNewestDrawings[iBox];

            BackgroundWorker oWorker = new BackgroundWorker();
            oWorker.DoWork += delegate (object sender, DoWorkEventArgs e)
            {
                e.Result = new BackgroundWorkResult { TargetBox = iBox, ResultBitmap = DrawTree(oTree, ImageSize, ImageSize, dXShift) };
            };
            oWorker.RunWorkerCompleted += delegate (object sender, RunWorkerCompletedEventArgs e)
            {
                RunningWorkers -= 1;

                BackgroundWorkResult oResult = (BackgroundWorkResult)e.Result;
                if (iDrawing == _aNewestDrawings[oResult.TargetBox])
                {
                    pbxImages[oResult.TargetBox].Image = oResult.ResultBitmap;

                    if (oResult.TargetBox == _iAnimationBox)
                    {
                        DrawNextAnimationFrame();
                    }
                }

                StartWaitingWorkers();
            };

            _oWaitingWorkers.Enqueue(oWorker);
            StartWaitingWorkers();
        }

        private void StartWaitingWorkers()
        {
            while (RunningWorkers < global::GArphics.Properties.Settings.Default.NumberOfThreads && _oWaitingWorkers.Count > 0)
            {
                RunningWorkers += 1;
                _oWaitingWorkers.Dequeue().RunWorkerAsync();
            }
        }

        private void InitializeComponent()
        {
            this.btnNew = new System.Windows.Forms.Button();
            this.btnBreed = new System.Windows.Forms.Button();
            this.btnAnimate = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pbxImages: slot n of the 3 x 3 grid is in row n / 3 and column n % 3, its image
            // framed by a padding that shows the selection colour.
            // 
            for (int iBox = 0; iBox < this.pbxImages.Length; iBox++)
            {
                this.pbxImages[iBox] = new System.Windows.Forms.PictureBox();
                this.pbxImages[iBox].Location = new System.Drawing.Point(12 + 162 * (iBox % 3), 12 + 162 * (iBox / 3));
                this.pbxImages[iBox].Name = "pbxImage" + iBox;
                this.pbxImages[iBox].Padding = new System.Windows.Forms.Padding(3);
                this.pbxImages[iBox].Size = new System.Drawing.Size(156, 156);
                this.pbxImages[iBox].TabStop = false;
                this.pbxImages[iBox].Click += new System.EventHandler(this.pbxImage_Click);
                this.Controls.Add(this.pbxImages[iBox]);
            }
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(12, 498);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnBreed
            // 
            this.btnBreed.Location = new System.Drawing.Point(93, 498);
            this.btnBreed.Name = "btnBreed";
            this.btnBreed.Size = new System.Drawing.Size(75, 23);
            this.btnBreed.TabIndex = 1;
            this.btnBreed.Text = "Breed";
            this.btnBreed.UseVisualStyleBackColor = true;
            this.btnBreed.Click += new System.EventHandler(this.btnBreed_Click);
            // 
            // btnAnimate
            // 
            this.btnAnimate.Location = new System.Drawing.Point(174, 498);
            this.btnAnimate.Name = "btnAnimate";
            this.btnAnimate.Size = new System.Drawing.Size(75, 23);
            this.btnAnimate.TabIndex = 2;
            this.btnAnimate.Text = "Animate";
            this.btnAnimate.UseVisualStyleBackColor = true;
            this.btnAnimate.Click += new System.EventHandler(this.btnAnimate_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Location = new System.Drawing.Point(405, 498);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(75, 23);
            this.btnSettings.TabIndex = 3;
            this.btnSettings.Text = "Settings";
            this.btnSettings.UseVisualStyleBackColor = true;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 533);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.btnAnimate);
            this.Controls.Add(this.btnBreed);
            this.Controls.Add(this.btnNew);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "GArphics";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.PictureBox[] pbxImages = new System.Windows.Forms.PictureBox[9];
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnBreed;
        private System.Windows.Forms.Button btnAnimate;
        private System.Windows.Forms.Button btnSettings;
    }
}

/*
 * An analog tachometer panel that draws a stretched dial image and, over it, a needle image
 * rotated by an angle mapped linearly from the displayed RPM. Setters that change needle geometry
 * rebuild the cached needle bitmaps through UpdateImageHand, and OnPaint passes those bitmaps
 * through DrawHand and RotateBitmap. SetContents either jumps the needle to the frame's RPM or has
 * a 50 ms timer step dispRpm toward realRpm over Duration milliseconds. When a frame has GPS off,
 * the alternate needle image is drawn. In the designer, the geometry setters sweep the needle from
 * full scale to zero so the alignment can be previewed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using DataLibrary.Pictures.Types;

namespace SportsDriveRecorder.Controls
{
    public class SRpmMeterAnalog : Panel
    {
        /// <summary>
        /// Both the cap applied to incoming RPM and the value that GetAngle maps to
        /// RevisionAngleHand_9.
        /// </summary>
        private const int MAX_RPM = 9000;/* 回転数の最大値 */

        private Color backColorHand = Color.FromArgb(0, 0, 0); // デフォルト色を指定

        /// <summary>
        /// These images come from the property setters, and this control never disposes them.
        /// </summary>
        private Image imgMeter;
        private Image imgOrgHand, imgOrgHandGpsOff;
        /// <summary>
        /// Control-sized, transparent canvases with the scaled needle already placed so its pivot
        /// sits on posMeterCenter; DrawHand only has to rotate them.
        /// </summary>
        private Bitmap imgHand, imgHandGpsOff; //回転に合わせて再作成

        /// <summary>
        /// dispRpm is what the needle shows and may lag realRpm while the timer animates; wkAddRpm
        /// is the per-tick step and wkTimerCnt counts elapsed milliseconds of the current
        /// animation.
        /// </summary>
        private double dispRpm = 0; /* 回転数表示値 */
        private double realRpm = 0; /* 実回転数 */
        private double wkAddRpm;/* 加算値 */
        private int wkTimerCnt = 0;

        /// <summary>
        /// 回転数表示画像
        /// </summary>
        [Browsable(true), Category("QTENカスタム"), Description("メーターのイメージです。")]
        [DefaultValue(null)]
        public Image MeterImage
        {
            get
            {
                return imgMeter;
            }
            set
            {
                imgMeter = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 回転数表示針イメージ
        /// </summary>
        [Browsable(true), Category("QTENカスタム"), Description("針のイメージです。")]
        [DefaultValue(null)]
        public Image HandImage
        {
            get
            {
                return imgOrgHand;
            }
            set
            {
                imgOrgHand = value;
                UpdateImageHand();
                this.Invalidate();
            }
        }

        /// <summary>
        /// 回転数表示針イメージ
        /// </summary>
        [Browsable(true), Category("QTENカスタム"), Description("針のイメージです。")]
        [DefaultValue(null)]
        public Image HandImageGpsOff
        {
            get
            {
                return imgOrgHandGpsOff;
            }
            set
            {
                imgOrgHandGpsOff = value;
                UpdateImageHand();
                this.Invalidate();
            }
        }

        /// <summary>
        /// 針イメージの透過色
        /// </summary>
        [Browsable(true), Category("QTENカスタム"), Description("針イメージの透過色です。")]
        [DefaultValue(typeof(Color), "0, 0, 0")]
        public Color BackColorHand
        {
            get
            {
                return backColorHand;
            }
            set
            {
                backColorHand = value;
                UpdateImageHand();
                this.Invalidate();
            }
        }

        /// <summary>
        /// 針イメージ補正0
        /// </summary>
        [Browsable(true), Category("QTENカスタム"), Description("針の画像を0に合わせるための補正角度です。")]
        [DefaultValue(-123.0)]
        public double RevisionAngleHand_0
        {
            get
            {
                return revisionAngleHand_0;
            }
            set
            {
                revisionAngleHand_0 = value;
                UpdateImageHand();
                this.Invalidate();
            }
        }
        private double revisionAngleHand_0 = -123;

        /// <summary>
        /// 針イメージ補正
        /// </summary>
        [Browsable(true), Category("QTENカスタム"), Description("針の画像を9に合わせるための補正角度です。")]
        [DefaultValue(123.0)]
        public double RevisionAngleHand_9
        {
            get
            {
                return revisionAngleHand_9;
            }
            set
            {
                revisionAngleHand_9 = value;
                UpdateImageHand();
                this.Invalidate();
            }
        }
        private double revisionAngleHand_9 = 123;

        /// <summary>
        /// 回転数変更時間 (ミリ秒)
        /// </summary>
        [Browsable(true), Category("QTENカスタム"), Description("アニメーションをどれぐらいの時間をかけて行うかを示します。(ミリ秒)")]
        [DefaultValue(100)]
        public int Duration
        {
            get
            {
                return duration;
            }
            set
            {
                duration = value;

                // Design-time preview that draws the needle at the Duration number read as an RPM,
                // capped at MAX_RPM.
                if (this.DesignMode)
                {
                    realRpm = 0;
                    dispRpm = Math.Min(value, MAX_RPM);
                    this.Invalidate();
                }
            }
        }
        private int duration = 100;

        /// <summary>
        /// 針の中心座標
        /// </summary>
        [Browsable(true), Category("QTENカスタム"), Description("針イメージの中心座標を示します。\n指定された座標を中心に針が回転します。\n座標は針イメージの実サイズを基準とします。")]
        public Point PosHandCenter
        {
            get
            {
                return posHandCenter;
            }
            set
            {
                posHandCenter = value;
                UpdateImageHand();
                // Starts a full-scale-to-zero sweep. With the 100 ms default and a 50 ms tick, the
                // step is (0 - 9000) * 50 / 100 = -4500, so the needle reaches zero in two ticks.
                if (this.DesignMode)
                {
                    realRpm = 0;
                    dispRpm = MAX_RPM;
                    wkTimerCnt = 0;
                    wkAddRpm = (realRpm - dispRpm) * timer.Interval / duration;
                    timer.Start();
                }
                this.Invalidate();
            }
        }
        private Point posHandCenter = new Point(0, 0);

        /// <summary>
        /// メーター中心座標
        /// </summary>
        [Browsable(true), Category("QTENカスタム"), Description("メーターイメージの中心座標を示します。\n指定された座標に針イメージを表示します。\n座標はコントロールのサイズを基準とします。")]
        public Point PosMeterCenter
        {
            get
            {
                return posMeterCenter;
            }
            set
            {
                posMeterCenter = value;
                UpdateImageHand();
                if (this.DesignMode)
                {
                    realRpm = 0;
                    dispRpm = MAX_RPM;
                    wkTimerCnt = 0;
                    wkAddRpm = (realRpm - dispRpm) * timer.Interval / duration;
                    timer.Start();
                }
                this.Invalidate();
            }
        }
        private Point posMeterCenter = new Point(0, 0);

        /// <summary>
        /// メーターの半径
        /// </summary>
        [Browsable(true), Category("QTENカスタム"), Description("メーターイメージの半径を示します。\n指定された半径に合わせて針イメージを拡縮します。\n半径はコントロールのサイズを基準とします。")]
        public int MeterRadius
        {
            get
            {
                return meterRadius;
            }
            set
            {
                meterRadius = value;
                UpdateImageHand();
                if (this.DesignMode)
                {
                    realRpm = 0;
                    dispRpm = MAX_RPM;
                    wkTimerCnt = 0;
                    wkAddRpm = (realRpm - dispRpm) * timer.Interval / duration;
                    timer.Start();
                }
                this.Invalidate();
            }
        }
        private int meterRadius = 10;

        /// <summary>
        /// Starts true so the normal needle shows until a frame reports GPS off.
        /// </summary>
        private bool isGpsOn = true;

        public SRpmMeterAnalog()
        {
            InitializeComponent();

            // Double Buffered Panel with Flicker-Free Rendering
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// The needle and dial are drawn before base.OnPaint, so Paint event handlers draw on top
        /// of them.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            DrawHand(e.Graphics);
            base.OnPaint(e);
        }

        /// <summary>
        /// Each tick advances dispRpm by one step and repaints synchronously with Refresh.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            wkTimerCnt += timer.Interval;

            dispRpm += wkAddRpm;
            // Stops when the time budget is used up or when the remaining gap no longer has the
            // step's sign. Example: dispRpm 1000 and realRpm 3000 give a step of 1000; after two
            // ticks dispRpm is 3000, the gap's sign (0) differs from the step's, and dispRpm is
            // snapped to realRpm.
            if (wkTimerCnt >= duration || Math.Sign(wkAddRpm) != Math.Sign(realRpm - dispRpm))
            {
                timer.Stop();
                dispRpm = realRpm;
            }
            this.Refresh();
        }

        /// <summary>
        /// Takes a frame's RPM and GPS flag. Pass true for flagAnimation to glide the needle, false
        /// to move it at once.
        /// </summary>
        public void SetContents(VideoFrame frame, bool flagAnimation)
        {
            if (frame.GPS)
            {
                // Going back from GPS off to on shows the normal needle again, likewise.
                if (!isGpsOn) this.Invalidate();
                isGpsOn = true;
            }
            else
            {
                isGpsOn = false;
                this.Invalidate();  //GPSがOFFのときは更新
            }

            // Keeps the previous target, so an unchanged RPM leaves a running animation alone
            // instead of restarting it.
            double wk = realRpm;
            realRpm = Math.Min(frame.Rpm, MAX_RPM);
            if (flagAnimation)
            {
                if (wk == realRpm) return;
                // The step is measured from the currently shown dispRpm, so a new target arriving
                // mid-sweep continues from the needle's present position.
                wkAddRpm = (realRpm - dispRpm) * timer.Interval / duration;
                wkTimerCnt = 0;
                timer.Start();
            }
            else
            {
                dispRpm = realRpm;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Returns the needle to zero immediately and cancels any animation, resetting GPS to on.
        /// </summary>
        public void ClearContents()
        {
            isGpsOn = true;
            timer.Stop();
            realRpm = 0;
            dispRpm = 0;
            this.Invalidate();
        }

        /// <summary>
        /// 回転方向の画像を更新
        /// </summary>
        private void UpdateImageHand()
        {
            // Until a needle image and both centers are set, no needle is prepared and DrawHand
            // draws the dial alone. The needle's pivot Y divides the scale below.
            if (imgOrgHand == null || posHandCenter.X <= 0 || posHandCenter.Y <= 0 || posMeterCenter.X <= 0)
            {
                if (imgHand != null) imgHand.Dispose();
                if (imgHandGpsOff != null) imgHandGpsOff.Dispose();
                imgHand = null;
                imgHandGpsOff = null;
                return;
            }

            // The old bitmaps are disposed before replacement, since every geometry change builds
            // new ones.
            if (imgHand != null) imgHand.Dispose();/* 使い終わったら開放する */
            if (imgHandGpsOff != null) imgHandGpsOff.Dispose();/* 使い終わったら開放する */

            // The canvases are sized to the control at the time of this call. Each is first filled
            // with backColorHand and then made transparent, so only pixels drawn afterwards are
            // visible.
            imgHand = new Bitmap(this.Width, this.Height);
            imgHandGpsOff = new Bitmap(this.Width, this.Height);
            using (Graphics g = Graphics.FromImage(imgHand))
            using (Graphics g2 = Graphics.FromImage(imgHandGpsOff))
            {
                g.Clear(backColorHand);
                g2.Clear(backColorHand);
            }

            imgHand.MakeTransparent(backColorHand);
            imgHandGpsOff.MakeTransparent(backColorHand);
            using (Graphics g = Graphics.FromImage(imgHand))
            using (Graphics g2 = Graphics.FromImage(imgHandGpsOff))
            {
                // Scales the needle so that the distance from its top to its pivot equals
                // meterRadius. The earlier Y check keeps this from dividing by zero. Example:
                // radius 10 and pivot (20,100) give a scale of 0.1.
                float scX = meterRadius / (float)posHandCenter.Y;/* 針のスケール計算 */

                float wkdX = posHandCenter.X * scX;
                float wkdY = posHandCenter.Y * scX;

                // Offsets the image by the scaled pivot so the pivot lands on the meter center.
                // With the example above, the image is drawn at (meterX-2, meterY-10).
                float centerX = posMeterCenter.X - wkdX;
                float centerY = posMeterCenter.Y - wkdY;

                float w = imgOrgHand.Width * scX;
                float h = imgOrgHand.Height * scX;
                g.DrawImage(imgOrgHand, centerX, centerY, w, h);
                // When no GPS-off image is set, the normal needle fills the GPS-off canvas too.
                g2.DrawImage(imgOrgHandGpsOff ?? imgOrgHand, centerX, centerY, w, h);
            }
        }

        /// <summary>
        /// 回転方向を描画
        /// </summary>
        /// <param name="g"></param>
        private void DrawHand(Graphics g)
        {
            // Without a prepared needle, only the dial is drawn.
            if (imgHand == null)
            {
                if (imgMeter != null)
                    g.DrawImage(imgMeter, 0, 0, this.Width, this.Height);
                return;
            }

            Bitmap imgSrc;
            // The GPS-off needle is used only while GPS is off and its canvas exists.
            if (!isGpsOn && imgHandGpsOff != null)
            {
                imgSrc = imgHandGpsOff;
            }
            else
            {
                imgSrc = imgHand;
            }

            // A new rotated bitmap is built on every paint and disposed once it has been drawn.
            double angle = GetAngle(dispRpm);/* 現在の量から角度を計算 */
            using (Bitmap imgRotate = RotateBitmap(imgSrc, (float)angle, posMeterCenter.X, posMeterCenter.Y, backColorHand))
            {
                // The dial goes down first, and the rotated needle is drawn over it at the origin,
                // since its canvas already shares the control's coordinates.
                if (imgMeter != null)
                    g.DrawImage(imgMeter, 0, 0, this.Width, this.Height);

                g.DrawImage(imgRotate, 0, 0);
            }
        }

        /// <summary>
        /// 現在の値から本来の角度を算出
        /// </summary>
        /// <param name="rpm"></param>
        /// <returns></returns>
        private double GetAngle(double rpm)
        {
            // A linear map from 0..MAX_RPM onto the two correction angles. With the defaults, 0
            // gives -123°, 4500 gives 0° and 9000 gives 123°.
            double wk = (revisionAngleHand_9 - revisionAngleHand_0) / MAX_RPM;
            return rpm * wk + revisionAngleHand_0;
        }

        /// <summary>
        /// 背景の表示色を選択して座標を中心にイメージを回転させる
        /// </summary>
        /// <param name="src"></param>
        /// <param name="angle"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="transparentColor"></param>
        /// <returns></returns>
        private Bitmap RotateBitmap(Image src, float angle, int x, int y, Color transparentColor)
        {
            // The result is 50 pixels larger than the source in each dimension and starts fully
            // transparent. The caller owns and disposes it.
            Bitmap ret = new Bitmap(src.Width + 50, src.Height + 50);
            using (Graphics gDst = Graphics.FromImage(ret))
            {
                gDst.Clear(transparentColor);
            }
            ret.MakeTransparent(transparentColor);

            using (Graphics gDst = Graphics.FromImage(ret))
            {
                // Translate, rotate and translate back, appended in that order, turn the drawing
                // about (x, y) rather than about the origin.
                gDst.TranslateTransform(-x, -y);
                gDst.RotateTransform(angle, MatrixOrder.Append);
                gDst.TranslateTransform(x, y, MatrixOrder.Append);
                gDst.InterpolationMode = InterpolationMode.HighQualityBilinear;
                // The source is drawn at the origin without scaling, so its coordinates line up
                // with the control's.
                gDst.DrawImageUnscaled(src, 0, 0);
            }
            return ret;
        }

        // Panel Specific
        #region Designer Generated Code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// The timer belongs to components and is disposed with it. Only the needle bitmaps this
        /// control creates are disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (imgHand != null) imgHand.Dispose();
                if (imgHandGpsOff != null) imgHandGpsOff.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the 50 ms tick that the animation steps are computed from, and a default size of
        /// 170x120.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Interval = 50;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // SRpmMeterAnalog
            // 
            this.Size = new System.Drawing.Size(170, 120);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Interactive star chart form. On load it fills the star, line and name catalogs, a city list and
 * the orbital constants. It then works out elapsed-day counts and the Earth's revolution and
 * rotation from the entered date and time. Each paint turns the chosen city's latitude and
 * longitude and the view mode into a view point and pushes it into the grid, star, line, name and
 * Earth objects. It then draws the sky disk, the optional layers, the stars, the Sun, the Moon and
 * the planets, projecting each body through cEarth, whose view coordinates are overwritten body by
 * body. The date-step and refresh buttons rewrite the date and time boxes, recompute dMJD,
 * dMJDMoon and dSecondToday in a fixed order, and invalidate the panel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace ixtevik
{
	/// ***************************************************************
	/// <summary>
	///		メインフォーム
	/// </summary> 
	/// *************************************************************** 
	public class Main : System.Windows.Forms.Form
	{

		/// ***************************************************************
		/// <summary>
		///		テンプレート化した表示以外の座標値
		/// </summary>
		/// *************************************************************** 
		public CStars			cStars = new CStars();

		/// <summary>
		/// Constellation line data; Main_Load builds it from cStars, so the stars must be loaded
		/// before it.
		/// </summary>
		public CLines			cLines = new CLines();

		/// <summary>
		/// Draws the grid lines and, through ProtRed and ProtYellow, the layer toggled by
		/// chkSekidou; SetViewPoint sets its view before each paint uses it.
		/// </summary>
		public CGrid			cGrid = new CGrid();

		/// <summary>
		/// Each planet object gets its constants once in Main_Load, and on every paint its angles
		/// are recomputed from dMJD, first by CalcRevolutionAngle2 and then by CalcAngle(cEarth).
		/// </summary>
		public CPlanet			cMercury = new CPlanet();

		public CPlanet			cVenus = new CPlanet();

		/// <summary>
		/// Besides its own revolution and rotation angles, which are set whenever a date is
		/// applied, paint uses this object as the shared projector. It calls GetAbs3DPosY and
		/// GetView3DPos, then reads dViewX, dViewY and dViewZ for one body before the next body
		/// overwrites them.
		/// </summary>
		public CPlanet			cEarth = new CPlanet();

		public CPlanet			cMars = new CPlanet();

		public CPlanet			cJupiter = new CPlanet();

		public CPlanet			cSaturn = new CPlanet();

		public CPlanet			cUranus = new CPlanet();

		public CPlanet			cNeptune = new CPlanet();

		public CPlanet			cPluto = new CPlanet();

		/// <summary>
		/// The Moon uses its own method pair, CalcRevolutionAngleMoon and CalcAngleMoon, fed with
		/// dMJDMoon instead of dMJD.
		/// </summary>
		public CPlanet			cMoon = new CPlanet();

		public double			dSecond;

		/// <summary>
		/// Seconds since midnight of the entered time, set by GetSecondToday; for 21時30分 it is
		/// 21*3600 + 30*60 = 77400.
		/// </summary>
		public double			dSecondToday;

		/// <summary>
		/// Fractional days from the origin passed to the latest GetMJD call up to the entered date
		/// and time. Each call overwrites it, so callers copy out the Moon value first and make the
		/// final call with the planet origin.
		/// </summary>
		public double			dMJD;

		/// <summary>
		/// dMJD counted from the first origin and divided by 36525, giving Julian centuries;
		/// recomputed each time a date is applied.
		/// </summary>
		public double			dMJDMoon;

		public double			dMJDCeres;

		/// <summary>
		/// Constellation names, drawn only when chkName is checked.
		/// </summary>
		public CNames			cNames = new CNames();

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelStars;
		private System.Windows.Forms.Panel panelParam;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// City list; its SelectedIndexChanged handler fills lblHokui and lblToukei, which are the
		/// only place SetViewPoint reads the observer's location from.
		/// </summary>
		private System.Windows.Forms.ComboBox cboTosi;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Latitude text in the fixed form DD°MM'; SetViewPoint parses characters 0-1 and 3-4, so
		/// every entry must keep two-digit degrees.
		/// </summary>
		private System.Windows.Forms.Label lblHokui;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Longitude text in the fixed form DDD°MM'; SetViewPoint parses characters 0-2 and 4-5, so
		/// degrees must stay three digits.
		/// </summary>
		private System.Windows.Forms.Label lblToukei;
		/// <summary>
		/// Masked as HH時MM分; the hour at characters 0-1 and the minute at 3-4 are read by
		/// GetSecondToday, GetMJD and each step button.
		/// </summary>
		private System.Windows.Forms.MaskedTextBox txtTime;
		/// <summary>
		/// Masked as YYYY年MM月DD日; year at 0-3, month at 5-6 and day at 8-9 are read by GetMJD and
		/// each step button.
		/// </summary>
		private System.Windows.Forms.MaskedTextBox txtDate;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// These four check boxes are read only during paint, and InitializeComponent wires no
		/// CheckedChanged handler, so a toggle shows on the next repaint.
		/// </summary>
		private System.Windows.Forms.CheckBox chkLine;
		private System.Windows.Forms.CheckBox chkName;
		private System.Windows.Forms.CheckBox chkSekidou;
		private System.Windows.Forms.CheckBox chkKeii;
		private System.Windows.Forms.LinkLabel lblLink;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnPrevMonth;
		private System.Windows.Forms.Button btnPrevWeek;
		private System.Windows.Forms.Button btnPrevDay;
		private System.Windows.Forms.Button btnPrevHour;
		private System.Windows.Forms.Button btnNextHour;
		private System.Windows.Forms.Button btnNextDay;
		private System.Windows.Forms.Button btnNextWeek;
		private System.Windows.Forms.Button btnNextMonth;
		private System.Windows.Forms.Button btnRefresh;
		/// <summary>
		/// Index 0 is the whole sky and 1 to 4 face east, west, south and north; paint and
		/// SetViewPoint both switch on this index, and no change handler is wired.
		/// </summary>
		private System.Windows.Forms.ComboBox cboViewMode;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btnPlanetMove;
		private System.Windows.Forms.Button btnPlanetsView;
		private System.Windows.Forms.Button btnMoonExp;
		private System.Windows.Forms.Button btnPlanetExp;
		private System.Windows.Forms.Button btnStarExp;

		/// <summary>
		///		コンストラクタ
		///		初期化処理
		/// </summary>
		public Main()
		{
			// Creates the controls and wires the Load, Paint, Resize and click handlers; the sky
			// data itself is filled later in Main_Load.
			InitializeComponent();
		}



		/// <summary>
		///		ロード処理
		/// </summary>
		private void Main_Load(object sender, System.EventArgs e)
		{
			// Stars load first because LoadLines takes the star catalog as its input.
			cStars.LoadStars();
			cLines.LoadLines(cStars);
			cNames.LoadNames();


			// cboTosi_SelectedIndexChanged matches by text, so each city added here needs a case
			// there; the default index set below depends on this order.
			cboTosi.Items.Clear();
			cboTosi.Items.Add("網走");
			cboTosi.Items.Add("根室");
			cboTosi.Items.Add("釧路");
			cboTosi.Items.Add("帯広");
			cboTosi.Items.Add("稚内");
			cboTosi.Items.Add("旭川");
			cboTosi.Items.Add("札幌");
			cboTosi.Items.Add("函館");
			cboTosi.Items.Add("青森");
			cboTosi.Items.Add("秋田");
			cboTosi.Items.Add("山形");
			cboTosi.Items.Add("新潟");
			cboTosi.Items.Add("富山");
			cboTosi.Items.Add("輪島");
			cboTosi.Items.Add("上越");
			cboTosi.Items.Add("福井");
			cboTosi.Items.Add("鳥取");
			cboTosi.Items.Add("松江");
			cboTosi.Items.Add("福島");
			cboTosi.Items.Add("宇都宮");
			cboTosi.Items.Add("前橋");
			cboTosi.Items.Add("甲府");
			cboTosi.Items.Add("松本");
			cboTosi.Items.Add("岐阜");
			cboTosi.Items.Add("宮古");
			cboTosi.Items.Add("盛岡");
			cboTosi.Items.Add("仙台");
			cboTosi.Items.Add("水戸");
			cboTosi.Items.Add("東京");
			cboTosi.Items.Add("八丈島");
			cboTosi.Items.Add("浜松");
			cboTosi.Items.Add("名古屋");
			cboTosi.Items.Add("津");
			cboTosi.Items.Add("高松");
			cboTosi.Items.Add("大阪");
			cboTosi.Items.Add("岡山");
			cboTosi.Items.Add("広島");
			cboTosi.Items.Add("松山");
			cboTosi.Items.Add("大分");
			cboTosi.Items.Add("尾鷲");
			cboTosi.Items.Add("潮岬");
			cboTosi.Items.Add("室戸");
			cboTosi.Items.Add("高知");
			cboTosi.Items.Add("宮崎");
			cboTosi.Items.Add("鹿児島");
			cboTosi.Items.Add("福岡");
			cboTosi.Items.Add("佐賀");
			cboTosi.Items.Add("厳原");
			cboTosi.Items.Add("熊本");
			cboTosi.Items.Add("名瀬");
			cboTosi.Items.Add("那覇");
			// Index 28 is 東京 in the list above. Setting it raises SelectedIndexChanged, which
			// fills lblHokui and lblToukei before any paint parses them.
			cboTosi.SelectedIndex = 28;

			// Writes the current date and time in the mask layout, zero-padded, so the
			// fixed-position substrings in GetMJD and GetSecondToday find digits.
			txtDate.Text = System.DateTime.Now.Year.ToString("0000")+"年"+System.DateTime.Now.Month.ToString("00")+"月"+System.DateTime.Now.Day.ToString("00")+"日";
			txtTime.Text = System.DateTime.Now.Hour.ToString("00")+"時"+System.DateTime.Now.Minute.ToString("00")+"分";

			// 水星
			cMercury.dRadius		= 0.38709843;		// 長半径
			// Each planet object gets its full set of seven constants here once, before any paint
			// reads them through CalcRevolutionAngle2 and CalcAngle.
			cMercury.dRisin			= 0.20563661;		// 離心率
			cMercury.dKinten		= 252.25166724;		// 近点
			cMercury.dShoukou		= 48.33961819;		// 昇交点
			cMercury.dKeisha		= 7.00559432;		// 軌道傾斜
			cMercury.dKinnichi		= 77.45771895;		// 近日点
			cMercury.dRevolutionCycle	= 87.98684598;		// 周期

			// 金星
			cVenus.dRadius			= 0.72332102;		// 長半径
			cVenus.dRisin			= 0.00676399;		// 離心率
			cVenus.dKinten			= 181.9797085;		// 近点
			cVenus.dShoukou			= 76.67261496;		// 昇交点
			cVenus.dKeisha			= 3.39777545;		// 軌道傾斜
			cVenus.dKinnichi		= 131.76755713;		// 近日点
			cVenus.dRevolutionCycle		= 224.69700144;		// 周期

			// 地球
			cEarth.dRadius			= 1.00000018;		// 長半径
			cEarth.dRisin			= 0.01673163;		// 離心率
			cEarth.dKinten			= 100.46691572;		// 近点
			cEarth.dShoukou			= -5.11260389;		// 昇交点
			cEarth.dKeisha			= -0.00054346;		// 軌道傾斜
			cEarth.dKinnichi		= 102.93005885;		// 近日点
			cEarth.dRevolutionCycle		= 365.2422;		// 周期
			
			// 火星
			cMars.dRadius			= 1.52371243;		// 長半径
			cMars.dRisin			= 0.09336511;		// 離心率
			cMars.dKinten			= -4.56813164;		// 近点
			cMars.dShoukou			= 49.71320984;		// 昇交点
			cMars.dKeisha			= 1.85181869;		// 軌道傾斜
			cMars.dKinnichi			= -23.91744784;		// 近日点
			cMars.dRevolutionCycle		= 686.98405398;		// 周期

			// 木星
			cJupiter.dRadius		= 5.20248019;		// 長半径
			cJupiter.dRisin			= 0.0485359;		// 離心率
			cJupiter.dKinten		= 34.33479152;		// 近点
			cJupiter.dShoukou		= 100.29282654;		// 昇交点
			cJupiter.dKeisha		= 1.29861416;		// 軌道傾斜
			cJupiter.dKinnichi		= 14.27495244;		// 近日点
			cJupiter.dRevolutionCycle	= 4332.5029764;		// 周期

			// 土星
			cSaturn.dRadius			= 9.54149883;		// 長半径
			cSaturn.dRisin			= 0.05550825;		// 離心率
			cSaturn.dKinten			= 50.07571329;		// 近点
			cSaturn.dShoukou		= 113.63998702;		// 昇交点
			cSaturn.dKeisha			= 2.49424102;		// 軌道傾斜
			cSaturn.dKinnichi		= 92.86136063;		// 近日点
			cSaturn.dRevolutionCycle	= 10759.3047276;	// 周期

			// 海王星
			cNeptune.dRadius		= 19.18797948;		// 長半径
			cNeptune.dRisin			= 0.0468574;		// 離心率
			cNeptune.dKinten		= 314.20276625;		// 近点
			cNeptune.dShoukou		= 73.96250215;		// 昇交点
			cNeptune.dKeisha		= 0.77298127;		// 軌道傾斜
			cNeptune.dKinnichi		= 172.43404441;		// 近日点
			cNeptune.dRevolutionCycle	= 30688.3801284;	// 周期


			// 天王星
			cUranus.dRadius			= 30.06952752;		// 長半径
			cUranus.dRisin			= 0.00895439;		// 離心率
			cUranus.dKinten			= 304.22289287;		// 近点
			cUranus.dShoukou		= 131.78635853;		// 昇交点
			cUranus.dKeisha			= 1.7700552;		// 軌道傾斜
			cUranus.dKinnichi		= 46.68158724;		// 近日点
			cUranus.dRevolutionCycle	= 60182.4182628;	// 周期

			// 冥王星
			cPluto.dRadius			= 39.48686035;		// 長半径
			cPluto.dRisin			= 0.24885238;		// 離心率
			cPluto.dKinten			= 238.96535011;		// 近点
			cPluto.dShoukou			= 110.30167986;		// 昇交点
			cPluto.dKeisha			= 17.1410426;		// 軌道傾斜
			cPluto.dKinnichi		= 224.09702598;		// 近日点
			cPluto.dRevolutionCycle		= 90505.5561912;	// 周期

			// 月
			cMoon.dRadius			= 0.00256951871657754;	// 長半径
			cMoon.dRisin			= 0.05490897;		// 離心率
			// The numbered dKinten, dShoukou and dKinnichi fields are set only on the Moon and are
			// consumed by its Moon-specific methods together with dMJDMoon.
			cMoon.dKinten			= 335.723436;
			cMoon.dKinten1			= 481267.887361;
			cMoon.dKinten2			= 33.8888;
			cMoon.dKinten3			= 3.0;
			cMoon.dKinten4			= 18.3333;
			cMoon.dKinten5			= 6.0;
			cMoon.dShoukou			= 33.272936;
			cMoon.dShoukou1			= -1934.144694;
			cMoon.dShoukou2			= 20.8028;
			cMoon.dShoukou3			= 3.0;
			cMoon.dShoukou4			= 20.8333;
			cMoon.dShoukou5			= 6.0;
			cMoon.dKeisha			= 5.144433;
			cMoon.dKinnichi			= 225.397325;
			cMoon.dKinnichi1		= 4069.053805;
			cMoon.dKinnichi2		= -10.2869;
			cMoon.dKinnichi3		= 2.0;
			cMoon.dKinnichi4		= -12.2222;
			cMoon.dKinnichi5		= 5.0;
			cMoon.dRevolutionCycle		= 27.321662;

			// The item order fixes the indexes 0 to 4 that paint and SetViewPoint switch on.
			cboViewMode.Items.Clear();
			cboViewMode.Items.Add("全天");
			cboViewMode.Items.Add("東");
			cboViewMode.Items.Add("西");
			cboViewMode.Items.Add("南");
			cboViewMode.Items.Add("北");
			cboViewMode.SelectedIndex = 0;

			// Each GetMJD call overwrites dMJD, so each result is copied out before the next call;
			// the last call leaves dMJD counted from the planet origin, as btnCommon and
			// btnRefresh_Click also do.
			GetMJD("1800/01/01 21:00:00");
			dMJDMoon = dMJD / 36525.0;
			GetMJD("1999/11/18 21:00:00");		// ケレス計算開始日
			dMJDCeres = dMJD;
			GetMJD("2000/01/01 09:00:00");
			GetSecondToday();

			// Must run before the first paint, since SetViewPoint reads cEarth.dRotationAngle and
			// the Sun position uses cEarth.dRevolutionAngle.
			cEarth.CalcRevolutionAngle2(dMJD);
			cEarth.CalcRotationAngle(dSecondToday);
		}



		/// ***************************************************************
		/// <summary>
		///		ペイント処理
		/// </summary>
		/// *************************************************************** 
		private void panelStars_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Nothing is drawn while the form is minimized.
			if(WindowState == System.Windows.Forms.FormWindowState.Minimized) return;

			System.Drawing.Graphics		g			= e.Graphics;
			int							nPanelEndL	= 0;
			int							nPanelEndT	= 0;
			int							nPanelEndR	= panelStars.Width;
			int							nPanelEndB	= panelStars.Height;
			int							nDrawLength;
			Point						pc			= new Point();
			// The fonts, pens and clip region made in this method are disposed at its end.
			System.Drawing.Font			drawStringFont10		= new System.Drawing.Font("ＭＳ ゴシック",10);
			System.Drawing.Font			drawStringFont8			= new System.Drawing.Font("ＭＳ ゴシック",8);
			System.Drawing.Pen			drawPenBlue				= new Pen(Color.DarkBlue);
			System.Drawing.Pen			drawPenBlack;
			System.Drawing.Rectangle	rectDraw				= new Rectangle(nPanelEndL, nPanelEndT, nPanelEndR-nPanelEndL, nPanelEndB-nPanelEndT);


			// Fills the whole panel as background before anything else is drawn.
			using(Brush brush = drawPenBlue.Brush) g.FillRectangle(brush,rectDraw);

			switch(cboViewMode.SelectedIndex)
			{
				case 0:
					// The whole-sky disk fits the shorter side with a 20 px margin on each side; a
					// 482x444 panel gives 444 - 40 = 404.
					if(rectDraw.Width > rectDraw.Height) nDrawLength = rectDraw.Height - 40; else nDrawLength = rectDraw.Width - 40;
					break;
				default:
					// Facing views show only the upper half of the disk with its base at 3/4
					// height, so the limit uses h*3/2. For 482x444, 482 is not above 666, so the
					// diameter is 482 - 40 = 442.
					if(rectDraw.Width > rectDraw.Height * 3 / 2) nDrawLength = rectDraw.Height * 3 / 2 - 40; else nDrawLength = rectDraw.Width - 40;
					break;
			}

			switch(cboViewMode.SelectedIndex)
			{
				case 0:
					pc.X = rectDraw.Left + rectDraw.Width / 2;
					pc.Y = rectDraw.Top + rectDraw.Height / 2;
					break;
				default:
					pc.X = rectDraw.Left + rectDraw.Width / 2;
					// In facing views the disk center, which is the midpoint of the horizon line,
					// sits at 3/4 of the height, so the upper half reaches 20 px below the top.
					pc.Y = rectDraw.Top + rectDraw.Height * 3 / 4;
					break;
			}

			switch(cboViewMode.SelectedIndex)
			{
				case 0:
					// Whole-sky labels sit just outside the disk, with east on the left, west on
					// the right, north at the top and south at the bottom.
					g.DrawString("東",drawStringFont10,System.Drawing.Brushes.Yellow,(float)(pc.X - nDrawLength / 2.0 - 18.0),(float)(pc.Y-8.0));
					g.DrawString("西",drawStringFont10,System.Drawing.Brushes.Yellow,(float)(pc.X + nDrawLength / 2.0 + 4.0),(float)(pc.Y-8.0));
					g.DrawString("南",drawStringFont10,System.Drawing.Brushes.Yellow,(float)(pc.X-8.0),(float)(pc.Y + nDrawLength / 2.0 + 4.0));
					g.DrawString("北",drawStringFont10,System.Drawing.Brushes.Yellow,(float)(pc.X-8.0),(float)(pc.Y - nDrawLength / 2.0 - 18.0));
					break;
				case 1:
					// Facing views put the direction faced at the center of the horizon and its
					// two neighbors at the ends; facing east puts north on the left and south on
					// the right.
					g.DrawString("東",drawStringFont10,System.Drawing.Brushes.Yellow,(float)(pc.X-8.0),(float)(pc.Y+4.0));
					g.DrawString("南",drawStringFont10,System.Drawing.Brushes.Yellow,(float)(pc.X + nDrawLength/2.0-8.0),(float)(pc.Y+4.0));
					g.DrawString("北",drawStringFont10,System.Drawing.Brushes.Yellow,(float)(pc.X - nDrawLength/2.0-8.0),(float)(pc.Y+4.0));
					break;
				case 2:
					g.DrawString("西",drawStringFont10,System.Drawing.Brushes.Yellow,(float)(pc.X-8.0),(float)(pc.Y+4.0));
					g.DrawString("北",drawStringFont10,System.Drawing.Brushes.Yellow,(float)(pc.X + nDrawLength/2.0-8.0),(float)(pc.Y+4.0));
					g.DrawString("南",drawStringFont10,System.Drawing.Brushes.Yellow,(float)(pc.X - nDrawLength/2.0-8.0),(float)(pc.Y+4.0));
					break;
				case 3:
					g.DrawString("南",drawStringFont10,System.Drawing.Brushes.Yellow,(float)(pc.X-8.0),(float)(pc.Y+4.0));
					g.DrawString("西",drawStringFont10,System.Drawing.Brushes.Yellow,(float)(pc.X + nDrawLength/2.0-8.0),(float)(pc.Y+4.0));
					g.DrawString("東",drawStringFont10,System.Drawing.Brushes.Yellow,(float)(pc.X - nDrawLength/2.0-8.0),(float)(pc.Y+4.0));
					break;
				case 4:
					g.DrawString("北",drawStringFont10,System.Drawing.Brushes.Yellow,(float)(pc.X-8.0),(float)(pc.Y+4.0));
					g.DrawString("東",drawStringFont10,System.Drawing.Brushes.Yellow,(float)(pc.X + nDrawLength/2.0-8.0),(float)(pc.Y+4.0));
					g.DrawString("西",drawStringFont10,System.Drawing.Brushes.Yellow,(float)(pc.X - nDrawLength/2.0-8.0),(float)(pc.Y+4.0));
					break;
			}

			// Must come before every Prot call and projection below, because it pushes the current
			// latitude, sky angle and roll into all five view objects.
			SetViewPoint();

			drawPenBlack = new Pen(Color.FromArgb(0,0,0));
			switch(cboViewMode.SelectedIndex)
			{
				case 0:
					// The black disk is the visible sky; facing views fill only its upper half as
					// a pie from 0 to -180 degrees.
					using(Brush brush = drawPenBlack.Brush) g.FillEllipse(brush,
						 pc.X - nDrawLength / 2,pc.Y - nDrawLength / 2,nDrawLength,nDrawLength);
					break;
				default:
					using(Brush brush = drawPenBlack.Brush) g.FillPie(brush,
						 pc.X - nDrawLength / 2,pc.Y - nDrawLength / 2,nDrawLength,nDrawLength,0,-180);
					break;
			}

			// The rectangle is the top half of the disk's bounding square, so in facing views all
			// later drawing is clipped at the horizon line.
			Rectangle	rect	= new Rectangle(pc.X - nDrawLength / 2, pc.Y - nDrawLength / 2,nDrawLength,nDrawLength / 2);
			Region		region	= new Region(rect);
			switch(cboViewMode.SelectedIndex)
			{
				case 0:
					break;
				default:
					g.Clip = region;
					break;
			}
			// Optional layers are drawn in this order, grid, reference circles, lines, then names,
			// so each later layer paints over the earlier ones.
			if(chkKeii.Checked == true)
			{
				cGrid.ProtGrid(g,pc,nDrawLength / 2.0);
			}


			if(chkSekidou.Checked == true)
			{
				cGrid.ProtRed(g,pc,nDrawLength / 2.0);
				cGrid.ProtYellow(g,pc,nDrawLength / 2.0);
			}

			if(chkLine.Checked == true)
			{
				cLines.ProtLines(g,pc,nDrawLength / 2.0);
			}

			if(chkName.Checked == true)
			{
				cNames.ProtNames(g,pc,nDrawLength / 2.0);
			}

			// Stars are drawn unconditionally, after the optional layers, so they sit on top of
			// them.
			cStars.ProtStars(g,pc,nDrawLength / 2.0);

			
			float	ViewX;
			float	ViewY;
			double	dRightAscension;
			double	dDeclination;
			double	dSunAscension;
			// The Sun's direction is the Earth's revolution angle turned by half a turn, converted
			// from radians to hours by 12/π; an angle of 3π/2 gives (3π/2 - π)*12/π = 6 hours,
			// with declination 0.
			dSunAscension = (cEarth.dRevolutionAngle - Math.PI) * 12.0 / Math.PI;
			// GetAbs3DPosY takes hours and degrees, and GetView3DPos yields dViewX and dViewY
			// scaled by the disk radius; the body is drawn only when dViewZ is non-negative.
			cEarth.GetAbs3DPosY(dSunAscension, 0);
			cEarth.GetView3DPos();
			ViewX = (float)(pc.X + cEarth.dViewX * nDrawLength / 2.0);
			ViewY = (float)(pc.Y + cEarth.dViewY * nDrawLength / 2.0);
			if(cEarth.dViewZ >= 0)
			{
				g.DrawString("太陽",drawStringFont8,System.Drawing.Brushes.DarkOrange,(float)(ViewX - 6.0 * 2),(float)(ViewY - 10.0 * 2));
				g.FillEllipse(System.Drawing.Brushes.Yellow,(float)(ViewX - 4.0 * 2),(float)(ViewY - 4.0 * 2),(float)(4.0 * 4),(float)(4.0 * 4));
			}

			// All revolution angles are updated from dMJD before any CalcAngle call, which takes
			// cEarth; the Earth's own angle was set when the date was last applied.
			cMercury.CalcRevolutionAngle2(dMJD);
			cVenus.CalcRevolutionAngle2(dMJD);
			cMars.CalcRevolutionAngle2(dMJD);
			cJupiter.CalcRevolutionAngle2(dMJD);
			cSaturn.CalcRevolutionAngle2(dMJD);
			cNeptune.CalcRevolutionAngle2(dMJD);
			cUranus.CalcRevolutionAngle2(dMJD);
			cPluto.CalcRevolutionAngle2(dMJD);
			cMoon.CalcRevolutionAngleMoon(dMJDMoon);
			cMercury.CalcAngle(cEarth);
			cVenus.CalcAngle(cEarth);
			cMars.CalcAngle(cEarth);
			cJupiter.CalcAngle(cEarth);
			cSaturn.CalcAngle(cEarth);
			cNeptune.CalcAngle(cEarth);
			cUranus.CalcAngle(cEarth);
			cPluto.CalcAngle(cEarth);
			cMoon.CalcAngleMoon(dMJDMoon);

			// The geocentric angles are in radians: longitude becomes hours by 12/π and latitude
			// becomes degrees by 180/π, the units GetAbs3DPosY takes.
			dRightAscension = cMoon.dViewAngleLong * 12.0 / Math.PI;
			dDeclination = cMoon.dViewAngleLati * 180.0 / Math.PI;		// 赤緯
			cEarth.GetAbs3DPosY(dRightAscension, dDeclination);
			cEarth.GetView3DPos();
			ViewX = (float)(pc.X + cEarth.dViewX * nDrawLength / 2.0);
			ViewY = (float)(pc.Y + cEarth.dViewY * nDrawLength / 2.0);
			if(cEarth.dViewZ >= 0)
			{
				double		rx1;
				double		ry1;
				double		sx1;
				double		sy1;
				double		dt1;
				double		dt2;
				double		dtheta;
				double		dItheta;

				// The unlit disk uses gray 32, so the dark part of the Moon still shows against
				// the black sky.
				System.Drawing.Pen		drawPErase			= new Pen(Color.FromArgb(32,32,32));
				System.Drawing.Point[]	drawMoon			= new System.Drawing.Point[9];

				g.DrawString("月",drawStringFont8,System.Drawing.Brushes.DarkOrange,
							(float)(ViewX - 4.0),(float)(ViewY + 8.0));
				rx1 = Math.Cos(dRightAscension * Math.PI / 12);
				ry1 = Math.Sin(dRightAscension * Math.PI / 12);
				sx1 = Math.Cos(dSunAscension * Math.PI / 12);
				sy1 = Math.Sin(dSunAscension * Math.PI / 12);
				// dtheta is the Moon's angle minus the Sun's, both from Atan2 in (-π, π]; its sign
				// picks the lit side and its cosine sets where the terminator falls.
				dt1 = Math.Atan2(ry1,rx1);
				dt2 = Math.Atan2(sy1,sx1);
				dtheta = dt1 - dt2;
				// When the difference exceeds half a turn, only its sign is flipped.
				if(Math.Abs(dtheta) > Math.PI) dtheta = -dtheta;
				dItheta = Math.Cos(dtheta);
				// Points 0 to 4 follow the outer edge, 8 px out, from the top through the side to
				// the bottom; points 5 to 7 return along the terminator scaled by cos(dtheta);
				// point 8 closes at the top. At π/2 the cosine is 0, so the terminator is the
				// center line and half the disk is lit. Near 0 the two edges meet and nothing is
				// filled, and at exactly 0 Sign gives 0 and the polygon collapses. Near π the
				// terminator mirrors the edge and the whole disk fills.
				drawMoon[0].X = (int)ViewX;
				drawMoon[0].Y = (int)(ViewY - 4 * 2);
				drawMoon[1].X = (int)(ViewX + 3 * Math.Sign(dtheta) * 2);
				drawMoon[1].Y = (int)(ViewY - 3 * 2);
				drawMoon[2].X = (int)(ViewX + 4 * Math.Sign(dtheta) * 2);
				drawMoon[2].Y = (int)(ViewY);
				drawMoon[3].X = (int)(ViewX + 3 * Math.Sign(dtheta) * 2);
				drawMoon[3].Y = (int)(ViewY + 3 * 2);
				drawMoon[4].X = (int)ViewX;
				drawMoon[4].Y = (int)(ViewY + 4 * 2);
				drawMoon[5].X = (int)(ViewX + 3 * Math.Sign(dtheta) * 2 * dItheta);
				drawMoon[5].Y = (int)(ViewY + 3 * 2);
				drawMoon[6].X = (int)(ViewX + 4 * Math.Sign(dtheta) * 2 * dItheta);
				drawMoon[6].Y = (int)ViewY;
				drawMoon[7].X = (int)(ViewX + 3 * Math.Sign(dtheta) * 2 * dItheta);
				drawMoon[7].Y = (int)(ViewY - 3 * 2);
				drawMoon[8].X = drawMoon[0].X;
				drawMoon[8].Y = drawMoon[0].Y;

				// The unlit disk is drawn first and the lit polygon over it.
				using(Brush brush = drawPErase.Brush) g.FillEllipse(brush,ViewX - 4 * 2,ViewY - 4 * 2,4 * 4,4 * 4);
				g.FillPolygon(System.Drawing.Brushes.LightGray,drawMoon);
				drawPErase.Dispose();
			}


			// Each planet repeats the same steps: convert the angles, project through cEarth, read
			// dViewX and dViewY before the next body overwrites them, and draw only when dViewZ is
			// non-negative.
			dRightAscension = cMercury.dViewAngleLong * 12.0 / Math.PI;
			dDeclination = cMercury.dViewAngleLati * 180.0 / Math.PI;		// 赤緯
			cEarth.GetAbs3DPosY(dRightAscension, dDeclination);
			cEarth.GetView3DPos();
			ViewX = (float)(pc.X + cEarth.dViewX * nDrawLength / 2.0);
			ViewY = (float)(pc.Y + cEarth.dViewY * nDrawLength / 2.0);
			if(cEarth.dViewZ >= 0)
			{
				cMercury.Draw(g,ViewX,ViewY,0.72,Color.Cyan,5.0f);

				g.DrawString("水星",drawStringFont8,System.Drawing.Brushes.DarkOrange,(float)(ViewX - 4.0 * 2.0),(float)(ViewY + 8.0));
			}

			dRightAscension = cVenus.dViewAngleLong * 12.0 / Math.PI;
			dDeclination = cVenus.dViewAngleLati * 180.0 / Math.PI;		// 赤緯
			cEarth.GetAbs3DPosY(dRightAscension, dDeclination);
			cEarth.GetView3DPos();
			ViewX = (float)(pc.X + cEarth.dViewX * nDrawLength / 2.0);
			ViewY = (float)(pc.Y + cEarth.dViewY * nDrawLength / 2.0);
			if(cEarth.dViewZ >= 0)
			{
				cVenus.Draw(g,ViewX,ViewY,0.28,Color.Gold,10.0f);

				g.DrawString("金星",drawStringFont8,System.Drawing.Brushes.DarkOrange,(float)(ViewX - 4.0 * 2.0),(float)(ViewY - 15.0));
			}

			dRightAscension = cMars.dViewAngleLong * 12.0 / Math.PI;
			dDeclination = cMars.dViewAngleLati * 180.0 / Math.PI;		// 赤緯
			cEarth.GetAbs3DPosY(dRightAscension, dDeclination);
			cEarth.GetView3DPos();
			ViewX = (float)(pc.X + cEarth.dViewX * nDrawLength / 2.0);
			ViewY = (float)(pc.Y + cEarth.dViewY * nDrawLength / 2.0);
			if(cEarth.dViewZ >= 0)
			{
				cMars.Draw(g,ViewX,ViewY,0.52, Color.Red,8.0f);

				g.DrawString("火星",drawStringFont8,System.Drawing.Brushes.DarkOrange,(float)(ViewX - 4.0 * 2.0),(float)(ViewY + 8.0));
			}

			dRightAscension = cJupiter.dViewAngleLong * 12.0 / Math.PI;
			dDeclination = cJupiter.dViewAngleLati * 180.0 / Math.PI;		// 赤緯
			cEarth.GetAbs3DPosY(dRightAscension, dDeclination);
			cEarth.GetView3DPos();
			ViewX = (float)(pc.X + cEarth.dViewX * nDrawLength / 2.0);
			ViewY = (float)(pc.Y + cEarth.dViewY * nDrawLength / 2.0);
			if(cEarth.dViewZ >= 0)
			{
				g.DrawString("木星",drawStringFont8,System.Drawing.Brushes.DarkOrange,(float)(ViewX - 4.0 * 2.0),(float)(ViewY - 15.0));

				g.FillEllipse(System.Drawing.Brushes.BurlyWood,(float)(ViewX - 2.0 * 2),(float)(ViewY - 2.0 * 2),(float)(4.5 * 2),(float)(4.5 * 2));
			}

			dRightAscension = cSaturn.dViewAngleLong * 12.0 / Math.PI;
			dDeclination = cSaturn.dViewAngleLati * 180.0 / Math.PI;		// 赤緯
			cEarth.GetAbs3DPosY(dRightAscension, dDeclination);
			cEarth.GetView3DPos();
			ViewX = (float)(pc.X + cEarth.dViewX * nDrawLength / 2.0);
			ViewY = (float)(pc.Y + cEarth.dViewY * nDrawLength / 2.0);
			if(cEarth.dViewZ >= 0)
			{
				g.DrawString("土星",drawStringFont8,System.Drawing.Brushes.DarkOrange,(float)(ViewX - 4.0 * 2.0),(float)(ViewY + 8.0));

				g.FillEllipse(System.Drawing.Brushes.BurlyWood,(float)(ViewX - 1.5 * 2),(float)(ViewY - 1.5 * 2),(float)(3.5 * 2),(float)(3.5 * 2));
				// The second ellipse is wider and flatter than the first and crosses it, giving
				// the ring shape.
				g.FillEllipse(System.Drawing.Brushes.BurlyWood,(float)(ViewX - 3.5 * 2),(float)(ViewY - 1.0 * 2),(float)(7.5 * 2),(float)(2.0 * 2));
			}

			dRightAscension = cNeptune.dViewAngleLong * 12.0 / Math.PI;
			dDeclination = cNeptune.dViewAngleLati * 180.0 / Math.PI;		// 赤緯
			cEarth.GetAbs3DPosY(dRightAscension, dDeclination);
			cEarth.GetView3DPos();
			ViewX = (float)(pc.X + cEarth.dViewX * nDrawLength / 2.0);
			ViewY = (float)(pc.Y + cEarth.dViewY * nDrawLength / 2.0);
			if(cEarth.dViewZ >= 0)
			{
				g.DrawString("天王星",drawStringFont8,System.Drawing.Brushes.DarkOrange,(float)(ViewX - 6.0 * 2),(float)(ViewY - 15.0));

				g.FillEllipse(System.Drawing.Brushes.LawnGreen,(float)(ViewX - 1.5 * 2),(float)(ViewY - 1.5 * 2),(float)(3.5 * 2),(float)(3.5 * 2));
			}

			dRightAscension = cUranus.dViewAngleLong * 12.0 / Math.PI;
			dDeclination = cUranus.dViewAngleLati * 180.0 / Math.PI;		// 赤緯
			cEarth.GetAbs3DPosY(dRightAscension, dDeclination);
			cEarth.GetView3DPos();
			ViewX = (float)(pc.X + cEarth.dViewX * nDrawLength / 2.0);
			ViewY = (float)(pc.Y + cEarth.dViewY * nDrawLength / 2.0);
			if(cEarth.dViewZ >= 0)
			{
				g.DrawString("海王星",drawStringFont8,System.Drawing.Brushes.DarkOrange,(float)(ViewX - 6.0 * 2),(float)(ViewY + 8.0));

				g.FillEllipse(System.Drawing.Brushes.LightBlue,(float)(ViewX - 1.5 * 2),(float)(ViewY - 1.5 * 2),(float)(3.5 * 2),(float)(3.5 * 2));
			}

			dRightAscension = cPluto.dViewAngleLong * 12.0 / Math.PI;
			dDeclination = cPluto.dViewAngleLati * 180.0 / Math.PI;		// 赤緯
			cEarth.GetAbs3DPosY(dRightAscension, dDeclination);
			cEarth.GetView3DPos();
			ViewX = (float)(pc.X + cEarth.dViewX * nDrawLength / 2.0);
			ViewY = (float)(pc.Y + cEarth.dViewY * nDrawLength / 2.0);
			if(cEarth.dViewZ >= 0)
			{
				g.DrawString("冥王星",drawStringFont8,System.Drawing.Brushes.DarkOrange,(float)(ViewX - 6.0 * 2),(float)(ViewY - 15.0));

				g.FillEllipse(System.Drawing.Brushes.Gray,(float)(ViewX - 1.0 * 2),(float)(ViewY - 1.0 * 2),(float)(2.5 * 2),(float)(2.5 * 2));
			}
			// Releases the GDI objects made at the top; the region is created even in whole-sky
			// mode, where it is never applied as the clip.
			drawStringFont10.Dispose();
			drawStringFont8.Dispose();
			drawPenBlue.Dispose();
			drawPenBlack.Dispose();
			region.Dispose();
		}



		/// ***************************************************************
		/// <summary>
		///		星座画面のリサイズ時の描画メソッド
		/// </summary>
		/// *************************************************************** 
		private void panelStars_Resize(object sender, System.EventArgs e)
		{
			// The disk size and center depend on the panel size, so a resize forces a full
			// repaint.
			panelStars.Invalidate();
		}



		/// ***************************************************************
		/// <summary>
		///		コンボボックスの選択が変わった時の処理
		/// </summary>
		/// *************************************************************** 
		private void cboTosi_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Matches on the displayed text, so a text with no case leaves both labels unchanged.
			// No repaint is requested here; the new location shows on the next paint, when
			// SetViewPoint parses these labels.
			switch(cboTosi.Text)
			{
				case "網走":
					lblHokui.Text = "44°01'";
					lblToukei.Text = "144°17'";
					break;
				case "根室":
					lblHokui.Text = "43°20'";
					lblToukei.Text = "145°35'";
					break;
				case "釧路":
					lblHokui.Text = "42°59'";
					lblToukei.Text = "144°24'";
					break;
				case "帯広":
					lblHokui.Text = "42°55'";
					lblToukei.Text = "143°13'";
					break;
				case "稚内":
					lblHokui.Text = "45°25'";
					lblToukei.Text = "141°41'";
					break;
				case "旭川":
					lblHokui.Text = "43°46'";
					lblToukei.Text = "142°22'";
					break;
				case "札幌":
					lblHokui.Text = "43°03'";
					lblToukei.Text = "141°20'";
					break;
				case "函館":
					lblHokui.Text = "41°49'";
					lblToukei.Text = "140°45'";
					break;
				case "青森":
					lblHokui.Text = "40°49'";
					lblToukei.Text = "140°47'";
					break;
				case "秋田":
					lblHokui.Text = "39°43'";
					lblToukei.Text = "140°06'";
					break;
				case "山形":
					lblHokui.Text = "38°15'";
					lblToukei.Text = "140°21'";
					break;
				case "新潟":
					lblHokui.Text = "37°55'";
					lblToukei.Text = "139°03'";
					break;
				case "富山":
					lblHokui.Text = "36°42'";
					lblToukei.Text = "137°12'";
					break;
				case "輪島":
					lblHokui.Text = "37°23'";
					lblToukei.Text = "136°54'";
					break;
				case "上越":
					lblHokui.Text = "37°06'";
					lblToukei.Text = "138°15'";
					break;
				case "福井":
					lblHokui.Text = "36°03'";
					lblToukei.Text = "136°14'";
					break;
				case "鳥取":
					lblHokui.Text = "35°29'";
					lblToukei.Text = "134°14'";
					break;
				case "松江":
					lblHokui.Text = "35°27'";
					lblToukei.Text = "133°04'";
					break;
				case "福島":
					lblHokui.Text = "37°45'";
					lblToukei.Text = "140°28'";
					break;
				case "宇都宮":
					lblHokui.Text = "36°33'";
					lblToukei.Text = "139°52'";
					break;
				case "前橋":
					lblHokui.Text = "36°24'";
					lblToukei.Text = "139°04'";
					break;
				case "甲府":
					lblHokui.Text = "35°40'";
					lblToukei.Text = "138°33'";
					break;
				case "松本":
					lblHokui.Text = "36°15'";
					lblToukei.Text = "137°58'";
					break;
				case "岐阜":
					lblHokui.Text = "35°24'";
					lblToukei.Text = "136°46'";
					break;
				case "宮古":
					lblHokui.Text = "39°39'";
					lblToukei.Text = "141°58'";
					break;
				case "盛岡":
					lblHokui.Text = "39°42'";
					lblToukei.Text = "141°10'";
					break;
				case "仙台":
					lblHokui.Text = "38°16'";
					lblToukei.Text = "140°54'";
					break;
				case "水戸":
					lblHokui.Text = "36°23'";
					lblToukei.Text = "140°28'";
					break;
				case "東京":
					lblHokui.Text = "35°41'";
					lblToukei.Text = "139°46'";
					break;
				case "八丈島":
					lblHokui.Text = "33°06'";
					lblToukei.Text = "139°47'";
					break;
				case "浜松":
					lblHokui.Text = "34°58'";
					lblToukei.Text = "138°24'";
					break;
				case "名古屋":
					lblHokui.Text = "35°10'";
					lblToukei.Text = "136°58'";
					break;
				case "津":
					lblHokui.Text = "34°42'";
					lblToukei.Text = "136°31'";
					break;
				case "高松":
					lblHokui.Text = "34°19'";
					lblToukei.Text = "134°03'";
					break;
				case "大阪":
					lblHokui.Text = "34°41'";
					lblToukei.Text = "135°31'";
					break;
				case "岡山":
					lblHokui.Text = "34°39'";
					lblToukei.Text = "133°55'";
					break;
				case "広島":
					lblHokui.Text = "34°22'";
					lblToukei.Text = "132°26'";
					break;
				case "松山":
					lblHokui.Text = "33°50'";
					lblToukei.Text = "132°47'";
					break;
				case "大分":
					lblHokui.Text = "33°14'";
					lblToukei.Text = "131°37'";
					break;
				case "尾鷲":
					lblHokui.Text = "34°04'";
					lblToukei.Text = "136°12'";
					break;
				case "潮岬":
					lblHokui.Text = "33°27'";
					lblToukei.Text = "135°46'";
					break;
				case "室戸":
					lblHokui.Text = "33°15'";
					lblToukei.Text = "134°11'";
					break;
				case "高知":
					lblHokui.Text = "33°33'";
					lblToukei.Text = "133°32'";
					break;
				case "宮崎":
					lblHokui.Text = "31°55'";
					lblToukei.Text = "131°25'";
					break;
				case "鹿児島":
					lblHokui.Text = "31°34'";
					lblToukei.Text = "130°33'";
					break;
				case "福岡":
					lblHokui.Text = "33°25'";
					lblToukei.Text = "130°23'";
					break;
				case "佐賀":
					lblHokui.Text = "33°15'";
					lblToukei.Text = "130°18'";
					break;
				case "厳原":
					lblHokui.Text = "34°12'";
					lblToukei.Text = "129°18'";
					break;
				case "熊本":
					lblHokui.Text = "32°49'";
					lblToukei.Text = "130°43'";
					break;
				case "名瀬":
					lblHokui.Text = "28°23'";
					lblToukei.Text = "129°30'";
					break;
				case "那覇":
					lblHokui.Text = "26°14'";
					lblToukei.Text = "127°41'";
					break;
			}
		}



		/// ***************************************************************
		/// <summary>
		///		入力された時刻から当日の経過秒数を求める
		/// </summary>
		/// *************************************************************** 
		private bool GetSecondToday()
		{
			int		nHour;
			int		nMinute;

			// Reads fixed positions of the masked text; an unfilled field fails TryParse, so the
			// method returns false and dSecondToday keeps its old value.
			if(!int.TryParse(txtTime.Text.Substring(0,2),out nHour)) return false;
			if(!int.TryParse(txtTime.Text.Substring(3,2),out nMinute)) return false;
			dSecondToday = nHour * 3600 + nMinute * 60;
			return true;
		}



		/// ***************************************************************
		/// <summary>
		///		緯度・経度から描画状態を求める
		/// </summary>
		/// *************************************************************** 
		private void SetViewPoint()
		{
			double		dLongitude;
			double		dLatitude;
			double		dNowAngle;
			double		dCenterLatitude = 0;
			

			// Offset from the 135° reference meridian, negative east of it; for Tokyo's 139°46',
			// 139 + 46/60 = 139.767, giving 135 - 139.767 = -4.767.
			dLongitude = 135.0 - (double.Parse(lblToukei.Text.Substring(0,3))
									+ double.Parse(lblToukei.Text.Substring(4,2)) / 60.0);
			// For Tokyo's 35°41' this is 35 + 41/60 = 35.683.
			dLatitude = double.Parse(lblHokui.Text.Substring(0,2))
									+ double.Parse(lblHokui.Text.Substring(3,2)) / 60.0;
			// Degrees become hours by 12/180, one hour per 15°, so Tokyo's -4.767 adds -0.318 to
			// the Earth's rotation angle.
			dNowAngle = cEarth.dRotationAngle + dLongitude * 12 / 180;
			// The whole-sky view keeps the latitude with no roll. East rolls by -(90 - latitude),
			// which is -54.317 for Tokyo, zeroes the latitude and shifts the sky angle back 6
			// hours, and west mirrors this. South lowers the latitude by 90, and north raises it
			// by 90 with a 180 roll.
			switch(cboViewMode.SelectedIndex)
			{
				case 0:
					break;
				case 1:
					dCenterLatitude = -(90 - dLatitude);
					dLatitude = 0;
					dNowAngle = dNowAngle - 6;
					break;
				case 2:
					dCenterLatitude = 90 - dLatitude;
					dLatitude = 0;
					dNowAngle = dNowAngle + 6;
					break;
				case 3:
					dLatitude = dLatitude - 90;
					dCenterLatitude = 0;
					break;
				case 4:
					dLatitude = dLatitude + 90;
					dCenterLatitude = 180;
					break;
			}
			// All five view objects get the same three values, so grid, stars, names, lines and
			// projected bodies line up; a new drawing layer needs the same three calls.
			cGrid.SetTopLatitude(dLatitude);
			cGrid.SetTopLongitude(dNowAngle);
			cGrid.SetRotate(dCenterLatitude);
			cStars.SetTopLatitude(dLatitude);
			cStars.SetTopLongitude(dNowAngle);
			cStars.SetRotate(dCenterLatitude);
			cNames.SetTopLatitude(dLatitude);
			cNames.SetTopLongitude(dNowAngle);
			cNames.SetRotate(dCenterLatitude);
			cEarth.SetTopLatitude(dLatitude);
			cEarth.SetTopLongitude(dNowAngle);
			cEarth.SetRotate(dCenterLatitude);
			cLines.SetTopLatitude(dLatitude);
			cLines.SetTopLongitude(dNowAngle);
			cLines.SetRotate(dCenterLatitude);
		}



		/// ***************************************************************
		/// <summary>
		///		MJDの取得
		/// </summary>
		/// *************************************************************** 
		private bool GetMJD(string sDt)
		{
			int			nYear;
			int			nMonth;
			int			nDay;
			int			nHour;
			int			nMin;
			DateTime	dtOrigin;
			DateTime	dtNow;
			TimeSpan	ts;


			// 渡された日付が存在する日付か調べる
			if(!int.TryParse(txtDate.Text.Substring(0,4),out nYear)) return false;
			if(!int.TryParse(txtDate.Text.Substring(5,2),out nMonth)) return false;
			if(!int.TryParse(txtDate.Text.Substring(8,2),out nDay)) return false;
			if(!int.TryParse(txtTime.Text.Substring(0,2),out nHour)) return false;
			if(!int.TryParse(txtTime.Text.Substring(3,2),out nMin)) return false;
			// Rebuilding a string from the parsed fields makes an impossible value, such as month
			// 13 or day 31 in a 30-day month, fail TryParse; the method then returns false and
			// dMJD is unchanged.
			if(!DateTime.TryParse(nYear.ToString()+"/"+nMonth.ToString()+"/"+nDay.ToString()+" "+nHour.ToString()+":"+nMin.ToString()+":00",out dtNow))
				return false;
			// The origin is the literal passed in; the result is fractional days, e.g. an entered
			// time one day and twelve hours after the origin gives 1.5, and a time before the
			// origin gives a negative value.
			dtOrigin = DateTime.Parse(sDt);
			ts = dtNow - dtOrigin;
			dMJD = ts.TotalDays;
			return true;
		}



		/// ***************************************************************
		/// <summary>
		///		リンクがをクリックされた時の処理
		///		指定したサイトをブラウザで開きます。
		/// </summary>
		/// *************************************************************** 
		private void lblLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Hands the label text to Process.Start, which opens it with the shell's default
			// handler for that text.
			System.Diagnostics.Process.Start(lblLink.Text);
		}
		/// ***************************************************************
		/// <summary>
		///		ボタン１ヶ月前表示押下時の処理
		///		指定した緯度経度について、指定した日時し、
		///		時間を変更しないで１ヶ月前にしてから再度描画する。
		/// </summary>
		/// *************************************************************** 
		private void btnPrevMonth_Click(object sender, System.EventArgs e)
		{
			// All eight step buttons follow this pattern: rebuild a DateTime from fixed positions
			// in both boxes, return silently if it does not parse, and pass the shifted value to
			// btnCommon.
			DateTime	dt;

			// 渡された日付・時刻文字列から日付・時刻を作成する
			if(!DateTime.TryParse(txtDate.Text.Substring(0,4)+"/"
									+txtDate.Text.Substring(5,2)+"/"
									+txtDate.Text.Substring(8,2)+" "
									+txtTime.Text.Substring(0,2)+":"
									+txtTime.Text.Substring(3,2)+":00",out dt))
				return;

			// 共通処理
			btnCommon(dt.AddMonths(-1));
		}



		/// ***************************************************************
		/// <summary>
		///		ボタン１週間前表示押下時の処理
		///		指定した緯度経度について、指定した日時し、
		///		時間を変更しないで１週間前にしてから再度描画する。
		/// </summary>
		/// *************************************************************** 
		private void btnPrevWeek_Click(object sender, System.EventArgs e)
		{
			// Day and hour steps cross month and year boundaries through DateTime arithmetic.
			DateTime	dt;

			// 渡された日付・時刻文字列から日付・時刻を作成する
			if(!DateTime.TryParse(txtDate.Text.Substring(0,4)+"/"
									+txtDate.Text.Substring(5,2)+"/"
									+txtDate.Text.Substring(8,2)+" "
									+txtTime.Text.Substring(0,2)+":"
									+txtTime.Text.Substring(3,2)+":00",out dt))
				return;

			// 共通処理
			btnCommon(dt.AddDays(-7));
		}



		/// ***************************************************************
		/// <summary>
		///		ボタン１日前表示押下時の処理
		///		指定した緯度経度について、指定した日時し、
		///		時間を変更しないで１日前にしてから再度描画する。
		/// </summary>
		/// *************************************************************** 
		private void btnPrevDay_Click(object sender, System.EventArgs e)
		{
			DateTime	dt;

			// 渡された日付・時刻文字列から日付・時刻を作成する
			if(!DateTime.TryParse(txtDate.Text.Substring(0,4)+"/"
									+txtDate.Text.Substring(5,2)+"/"
									+txtDate.Text.Substring(8,2)+" "
									+txtTime.Text.Substring(0,2)+":"
									+txtTime.Text.Substring(3,2)+":00",out dt))
				return;

			// 共通処理
			btnCommon(dt.AddDays(-1));
		}



		/// ***************************************************************
		/// <summary>
		///		ボタン１時間前表示押下時の処理
		///		指定した緯度経度について、指定した日時し、
		///		時間を変更しないで１時間前にしてから再度描画する。
		/// </summary>
		/// *************************************************************** 
		private void btnPrevHour_Click(object sender, System.EventArgs e)
		{
			// Stepping an hour back past midnight also changes the date, and btnCommon rewrites
			// both boxes.
			DateTime	dt;

			// 渡された日付・時刻文字列から日付・時刻を作成する
			if(!DateTime.TryParse(txtDate.Text.Substring(0,4)+"/"
									+txtDate.Text.Substring(5,2)+"/"
									+txtDate.Text.Substring(8,2)+" "
									+txtTime.Text.Substring(0,2)+":"
									+txtTime.Text.Substring(3,2)+":00",out dt))
				return;

			// 共通処理
			btnCommon(dt.AddHours(-1));
		}



		/// ***************************************************************
		/// <summary>
		///		ボタン１時間時間後表示押下時の処理
		///		指定した緯度経度について、指定した日時し、
		///		時間を変更しないで１時間後にしてから再度描画する。
		/// </summary>
		/// *************************************************************** 
		private void btnNextHour_Click(object sender, System.EventArgs e)
		{
			DateTime	dt;

			// 渡された日付・時刻文字列から日付・時刻を作成する
			if(!DateTime.TryParse(txtDate.Text.Substring(0,4)+"/"
									+txtDate.Text.Substring(5,2)+"/"
									+txtDate.Text.Substring(8,2)+" "
									+txtTime.Text.Substring(0,2)+":"
									+txtTime.Text.Substring(3,2)+":00",out dt))
				return;

			// 共通処理
			btnCommon(dt.AddHours(1));
		}



		/// ***************************************************************
		/// <summary>
		///		ボタン１日間時間後表示押下時の処理
		///		指定した緯度経度について、指定した日時し、
		///		時間を変更しないで１日後にしてから再度描画する。
		/// </summary>
		/// *************************************************************** 
		private void btnNextDay_Click(object sender, System.EventArgs e)
		{
			DateTime	dt;

			// 渡された日付・時刻文字列から日付・時刻を作成する
			if(!DateTime.TryParse(txtDate.Text.Substring(0,4)+"/"
									+txtDate.Text.Substring(5,2)+"/"
									+txtDate.Text.Substring(8,2)+" "
									+txtTime.Text.Substring(0,2)+":"
									+txtTime.Text.Substring(3,2)+":00",out dt))
				return;

			// 共通処理
			btnCommon(dt.AddDays(1));
		}



		/// ***************************************************************
		/// <summary>
		///		ボタン１週間時間後表示押下時の処理
		///		指定した緯度経度について、指定した日時し、
		///		時間を変更しないで１週間後にしてから再度描画する。
		/// </summary>
		/// *************************************************************** 
		private void btnNextWeek_Click(object sender, System.EventArgs e)
		{
			DateTime	dt;

			// 渡された日付・時刻文字列から日付・時刻を作成する
			if(!DateTime.TryParse(txtDate.Text.Substring(0,4)+"/"
									+txtDate.Text.Substring(5,2)+"/"
									+txtDate.Text.Substring(8,2)+" "
									+txtTime.Text.Substring(0,2)+":"
									+txtTime.Text.Substring(3,2)+":00",out dt))
				return;

			// 共通処理
			btnCommon(dt.AddDays(7));
		}



		/// ***************************************************************
		/// <summary>
		///		ボタン１ヶ月間時間後表示押下時の処理
		///		指定した緯度経度について、指定した日時し、
		///		時間を変更しないで１ヶ月後にしてから再度描画する。
		/// </summary>
		/// *************************************************************** 
		private void btnNextMonth_Click(object sender, System.EventArgs e)
		{
			// AddMonths keeps the day when it can and otherwise clamps to the last day of the
			// target month, so the 31st becomes the 30th in a 30-day month.
			DateTime	dt;

			// 渡された日付・時刻文字列から日付・時刻を作成する
			if(!DateTime.TryParse(txtDate.Text.Substring(0,4)+"/"
									+txtDate.Text.Substring(5,2)+"/"
									+txtDate.Text.Substring(8,2)+" "
									+txtTime.Text.Substring(0,2)+":"
									+txtTime.Text.Substring(3,2)+":00",out dt))
				return;

			// 共通処理
			btnCommon(dt.AddMonths(1));
		}



		/// ***************************************************************
		/// <summary>
		///		ボタン押下共通部分
		/// </summary>
		/// *************************************************************** 
		private void btnCommon(DateTime dt)
		{
			// 新しい年月日を設定する
			txtDate.Text = dt.Year.ToString("0000")+"年"+dt.Month.ToString("00")+"月"+dt.Day.ToString("00")+"日";
			// The shifted values are written back in the mask layout first, because GetMJD and
			// GetSecondToday read the boxes, not dt.
			txtTime.Text = dt.Hour.ToString("00")+"時"+dt.Minute.ToString("00")+"分";
			// A failure here only shows a message; unlike btnRefresh_Click, the steps after it
			// still run.
			if(!GetMJD("1800/01/01 21:00:00")) MessageBox.Show("日付・時刻の入力にミスがあります。");
			dMJDMoon = dMJD / 36525.0;
			// Planet origin last, so dMJD ends counted from the same origin as after Main_Load;
			// its result goes unchecked because the same text already parsed above.
			GetMJD("2000/01/01 09:00:00");
			if(!GetSecondToday()) return;

			// The Earth angles must be set before SetViewPoint, which reads cEarth.dRotationAngle;
			// Invalidate then repaints and recomputes every other body.
			cEarth.CalcRevolutionAngle2(dMJD);
			cEarth.CalcRotationAngle(dSecondToday);
			// 再描画する
			SetViewPoint();
			panelStars.Invalidate();
		}



		/// ***************************************************************
		/// <summary>
		///		押下時の処理
		///		指定した緯度経度について、指定した日時で再度描画する。
		/// </summary>
		/// *************************************************************** 
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			// Same sequence as btnCommon without moving the date; stops silently if either box
			// fails to parse.
			if(!GetMJD("1800/01/01 21:00:00")) return;
			dMJDMoon = dMJD / 36525.0;
			GetMJD("2000/01/01 09:00:00");
			if(!GetSecondToday()) return;

			cEarth.CalcRevolutionAngle2(dMJD);
			cEarth.CalcRotationAngle(dSecondToday);
			// 再描画する
			SetViewPoint();
			panelStars.Invalidate();
		}	

		void btnStarExp_Click(object sender, EventArgs e)
		{
			MessageBox.Show("星座出没時間表は、シェアウエア版の機能です。");
		}
		

		void btnPlanetExp_Click(object sender, EventArgs e)
		{
			MessageBox.Show("惑星出没時間表は、シェアウエア版の機能です。");
		}
		

		void btnMoonExp_Click(object sender, EventArgs e)
		{
			MessageBox.Show("月出没時間表は、シェアウエア版の機能です。");
		}
		

		void btnPlanetsView_Click(object sender, EventArgs e)
		{
			MessageBox.Show("太陽系ビューは、シェアウエア版の機能です。");
		}
		

		void btnPlanetMove_Click(object sender, EventArgs e)
		{
			MessageBox.Show("惑星の動きは、シェアウエア版の機能です。");
		}
		
		/// ***************************************************************
		/// <summary>
		///		自動的に追加された処理
		/// </summary>
		/// *************************************************************** 
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。コード エディタで
		/// このメソッドの内容を変更しないでください。
		/// </summary>
		///
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer components only on an explicit Dispose call, not from a
			// finalizer.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Creates the controls, lays them out and wires the handlers. The masks set here fix the
		/// character positions that the date and time parsers in this class read. Both combo boxes
		/// are drop-down lists, so their text and index stay within the items Main_Load adds.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
			this.panelStars = new System.Windows.Forms.Panel();
			this.panelParam = new System.Windows.Forms.Panel();
			this.btnPlanetMove = new System.Windows.Forms.Button();
			this.btnPlanetsView = new System.Windows.Forms.Button();
			this.btnMoonExp = new System.Windows.Forms.Button();
			this.btnPlanetExp = new System.Windows.Forms.Button();
			this.btnStarExp = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.cboViewMode = new System.Windows.Forms.ComboBox();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.lblLink = new System.Windows.Forms.LinkLabel();
			this.label6 = new System.Windows.Forms.Label();
			this.chkLine = new System.Windows.Forms.CheckBox();
			this.chkName = new System.Windows.Forms.CheckBox();
			this.chkSekidou = new System.Windows.Forms.CheckBox();
			this.chkKeii = new System.Windows.Forms.CheckBox();
			this.txtTime = new System.Windows.Forms.MaskedTextBox();
			this.txtDate = new System.Windows.Forms.MaskedTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblToukei = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.lblHokui = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cboTosi = new System.Windows.Forms.ComboBox();
			this.btnPrevMonth = new System.Windows.Forms.Button();
			this.btnPrevWeek = new System.Windows.Forms.Button();
			this.btnPrevDay = new System.Windows.Forms.Button();
			this.btnPrevHour = new System.Windows.Forms.Button();
			this.btnNextHour = new System.Windows.Forms.Button();
			this.btnNextDay = new System.Windows.Forms.Button();
			this.btnNextWeek = new System.Windows.Forms.Button();
			this.btnNextMonth = new System.Windows.Forms.Button();
			this.panelParam.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelStars
			// 
			this.panelStars.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right);
			this.panelStars.Location = new System.Drawing.Point(12, 12);
			this.panelStars.Name = "panelStars";
			this.panelStars.Size = new System.Drawing.Size(482, 444);
			this.panelStars.TabIndex = 0;
			this.panelStars.Paint += new System.Windows.Forms.PaintEventHandler(this.panelStars_Paint);
			this.panelStars.Resize += new System.EventHandler(this.panelStars_Resize);
			// 
			// panelParam
			// 
			this.panelParam.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right));
			this.panelParam.Controls.Add(this.btnPlanetMove);
			this.panelParam.Controls.Add(this.btnPlanetsView);
			this.panelParam.Controls.Add(this.btnMoonExp);
			this.panelParam.Controls.Add(this.btnPlanetExp);
			this.panelParam.Controls.Add(this.btnStarExp);
			this.panelParam.Controls.Add(this.label7);
			this.panelParam.Controls.Add(this.cboViewMode);
			this.panelParam.Controls.Add(this.btnRefresh);
			this.panelParam.Controls.Add(this.lblLink);
			this.panelParam.Controls.Add(this.label6);
			this.panelParam.Controls.Add(this.chkLine);
			this.panelParam.Controls.Add(this.chkName);
			this.panelParam.Controls.Add(this.chkSekidou);
			this.panelParam.Controls.Add(this.chkKeii);
			this.panelParam.Controls.Add(this.txtTime);
			this.panelParam.Controls.Add(this.txtDate);
			this.panelParam.Controls.Add(this.label5);
			this.panelParam.Controls.Add(this.label3);
			this.panelParam.Controls.Add(this.lblToukei);
			this.panelParam.Controls.Add(this.label4);
			this.panelParam.Controls.Add(this.lblHokui);
			this.panelParam.Controls.Add(this.label2);
			this.panelParam.Controls.Add(this.label1);
			this.panelParam.Controls.Add(this.cboTosi);
			this.panelParam.Location = new System.Drawing.Point(500, 12);
			this.panelParam.Name = "panelParam";
			this.panelParam.Size = new System.Drawing.Size(275, 444);
			this.panelParam.TabIndex = 1;
			// 
			// btnPlanetMove
			// 
			this.btnPlanetMove.Location = new System.Drawing.Point(126, 330);
			this.btnPlanetMove.Name = "btnPlanetMove";
			this.btnPlanetMove.Size = new System.Drawing.Size(117, 23);
			this.btnPlanetMove.TabIndex = 31;
			this.btnPlanetMove.Text = "惑星の動き";
			this.btnPlanetMove.UseVisualStyleBackColor = true;
			this.btnPlanetMove.Click += new System.EventHandler(this.btnPlanetMove_Click);
			// 
			// btnPlanetsView
			// 
			this.btnPlanetsView.Location = new System.Drawing.Point(126, 303);
			this.btnPlanetsView.Name = "btnPlanetsView";
			this.btnPlanetsView.Size = new System.Drawing.Size(117, 23);
			this.btnPlanetsView.TabIndex = 30;
			this.btnPlanetsView.Text = "太陽系ビュー";
			this.btnPlanetsView.UseVisualStyleBackColor = true;
			this.btnPlanetsView.Click += new System.EventHandler(this.btnPlanetsView_Click);
			// 
			// btnMoonExp
			// 
			this.btnMoonExp.Location = new System.Drawing.Point(3, 356);
			this.btnMoonExp.Name = "btnMoonExp";
			this.btnMoonExp.Size = new System.Drawing.Size(117, 23);
			this.btnMoonExp.TabIndex = 29;
			this.btnMoonExp.Text = "月出没時間表";
			this.btnMoonExp.UseVisualStyleBackColor = true;
			this.btnMoonExp.Click += new System.EventHandler(this.btnMoonExp_Click);
			// 
			// btnPlanetExp
			// 
			this.btnPlanetExp.Location = new System.Drawing.Point(3, 330);
			this.btnPlanetExp.Name = "btnPlanetExp";
			this.btnPlanetExp.Size = new System.Drawing.Size(117, 23);
			this.btnPlanetExp.TabIndex = 28;
			this.btnPlanetExp.Text = "惑星出没時間表";
			this.btnPlanetExp.UseVisualStyleBackColor = true;
			this.btnPlanetExp.Click += new System.EventHandler(this.btnPlanetExp_Click);
			// 
			// btnStarExp
			// 
			this.btnStarExp.Location = new System.Drawing.Point(3, 303);
			this.btnStarExp.Name = "btnStarExp";
			this.btnStarExp.Size = new System.Drawing.Size(117, 23);
			this.btnStarExp.TabIndex = 27;
			this.btnStarExp.Text = "星座出没時間表";
			this.btnStarExp.UseVisualStyleBackColor = true;
			this.btnStarExp.Click += new System.EventHandler(this.btnStarExp_Click);
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label7.Location = new System.Drawing.Point(4, 241);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(116, 20);
			this.label7.TabIndex = 26;
			this.label7.Text = "表示";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboViewMode
			// 
			this.cboViewMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboViewMode.FormattingEnabled = true;
			this.cboViewMode.Location = new System.Drawing.Point(126, 242);
			this.cboViewMode.Name = "cboViewMode";
			this.cboViewMode.Size = new System.Drawing.Size(117, 20);
			this.cboViewMode.TabIndex = 14;
			// 
			// btnRefresh
			// 
			this.btnRefresh.ForeColor = System.Drawing.Color.Red;
			this.btnRefresh.Location = new System.Drawing.Point(3, 274);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(117, 23);
			this.btnRefresh.TabIndex = 15;
			this.btnRefresh.Text = "描画の更新";
			this.btnRefresh.UseVisualStyleBackColor = true;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// lblLink
			// 
			this.lblLink.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.lblLink.AutoSize = true;
			this.lblLink.Location = new System.Drawing.Point(7, 425);
			this.lblLink.Name = "lblLink";
			this.lblLink.Size = new System.Drawing.Size(161, 12);
			this.lblLink.TabIndex = 23;
			this.lblLink.TabStop = true;
			this.lblLink.Text = "http://www.starsoft.example/hosizora/";
			this.lblLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
			this.lblLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLink_LinkClicked);
			// 
			// label6
			// 
			this.label6.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(4, 408);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(123, 12);
			this.label6.TabIndex = 14;
			this.label6.Text = "星空の軌跡ホームページ";
			this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// chkLine
			// 
			this.chkLine.AutoSize = true;
			this.chkLine.Checked = true;
			this.chkLine.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkLine.Location = new System.Drawing.Point(5, 220);
			this.chkLine.Name = "chkLine";
			this.chkLine.Size = new System.Drawing.Size(94, 16);
			this.chkLine.TabIndex = 13;
			this.chkLine.Text = "星座線の表示";
			this.chkLine.UseVisualStyleBackColor = true;
			// 
			// chkName
			// 
			this.chkName.AutoSize = true;
			this.chkName.Checked = true;
			this.chkName.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkName.Location = new System.Drawing.Point(5, 197);
			this.chkName.Name = "chkName";
			this.chkName.Size = new System.Drawing.Size(94, 16);
			this.chkName.TabIndex = 12;
			this.chkName.Text = "星座名の表示";
			this.chkName.UseVisualStyleBackColor = true;
			// 
			// chkSekidou
			// 
			this.chkSekidou.AutoSize = true;
			this.chkSekidou.Checked = true;
			this.chkSekidou.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkSekidou.Location = new System.Drawing.Point(5, 174);
			this.chkSekidou.Name = "chkSekidou";
			this.chkSekidou.Size = new System.Drawing.Size(112, 16);
			this.chkSekidou.TabIndex = 11;
			this.chkSekidou.Text = "赤道・黄道の表示";
			this.chkSekidou.UseVisualStyleBackColor = true;
			// 
			// chkKeii
			// 
			this.chkKeii.AutoSize = true;
			this.chkKeii.Checked = true;
			this.chkKeii.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkKeii.Location = new System.Drawing.Point(5, 152);
			this.chkKeii.Name = "chkKeii";
			this.chkKeii.Size = new System.Drawing.Size(112, 16);
			this.chkKeii.TabIndex = 10;
			this.chkKeii.Text = "経線・緯線の表示";
			this.chkKeii.UseVisualStyleBackColor = true;
			// 
			// txtTime
			// 
			this.txtTime.Location = new System.Drawing.Point(110, 110);
			this.txtTime.Mask = "90時90分";
			this.txtTime.Name = "txtTime";
			this.txtTime.Size = new System.Drawing.Size(121, 19);
			this.txtTime.TabIndex = 9;
			this.txtTime.ValidatingType = typeof(System.DateTime);
			// 
			// txtDate
			// 
			this.txtDate.Location = new System.Drawing.Point(110, 86);
			this.txtDate.Mask = "0000年90月90日";
			this.txtDate.Name = "txtDate";
			this.txtDate.Size = new System.Drawing.Size(121, 19);
			this.txtDate.TabIndex = 8;
			this.txtDate.ValidatingType = typeof(System.DateTime);
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.label5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label5.Location = new System.Drawing.Point(3, 110);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(101, 20);
			this.label5.TabIndex = 7;
			this.label5.Text = "観測時刻";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label3.Location = new System.Drawing.Point(3, 85);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(101, 20);
			this.label3.TabIndex = 6;
			this.label3.Text = "観測日";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblToukei
			// 
			this.lblToukei.Location = new System.Drawing.Point(110, 50);
			this.lblToukei.Name = "lblToukei";
			this.lblToukei.Size = new System.Drawing.Size(121, 20);
			this.lblToukei.TabIndex = 5;
			this.lblToukei.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.label4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label4.Location = new System.Drawing.Point(3, 50);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(101, 20);
			this.label4.TabIndex = 4;
			this.label4.Text = "観測地 東経";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblHokui
			// 
			this.lblHokui.Location = new System.Drawing.Point(110, 25);
			this.lblHokui.Name = "lblHokui";
			this.lblHokui.Size = new System.Drawing.Size(121, 20);
			this.lblHokui.TabIndex = 3;
			this.lblHokui.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label2.Location = new System.Drawing.Point(3, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(101, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "観測地 北緯";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(101, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "観測地";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboTosi
			// 
			this.cboTosi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTosi.FormattingEnabled = true;
			this.cboTosi.Location = new System.Drawing.Point(110, 0);
			this.cboTosi.Name = "cboTosi";
			this.cboTosi.Size = new System.Drawing.Size(121, 20);
			this.cboTosi.TabIndex = 0;
			this.cboTosi.SelectedIndexChanged += new System.EventHandler(this.cboTosi_SelectedIndexChanged);
			// 
			// btnPrevMonth
			// 
			this.btnPrevMonth.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnPrevMonth.Location = new System.Drawing.Point(12, 462);
			this.btnPrevMonth.Name = "btnPrevMonth";
			this.btnPrevMonth.Size = new System.Drawing.Size(55, 23);
			this.btnPrevMonth.TabIndex = 16;
			this.btnPrevMonth.Text = "<<<<1M";
			this.btnPrevMonth.UseVisualStyleBackColor = true;
			this.btnPrevMonth.Click += new System.EventHandler(this.btnPrevMonth_Click);
			// 
			// btnPrevWeek
			// 
			this.btnPrevWeek.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnPrevWeek.Location = new System.Drawing.Point(73, 462);
			this.btnPrevWeek.Name = "btnPrevWeek";
			this.btnPrevWeek.Size = new System.Drawing.Size(55, 23);
			this.btnPrevWeek.TabIndex = 17;
			this.btnPrevWeek.Text = "<<<1W";
			this.btnPrevWeek.UseVisualStyleBackColor = true;
			this.btnPrevWeek.Click += new System.EventHandler(this.btnPrevWeek_Click);
			// 
			// btnPrevDay
			// 
			this.btnPrevDay.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnPrevDay.Location = new System.Drawing.Point(134, 462);
			this.btnPrevDay.Name = "btnPrevDay";
			this.btnPrevDay.Size = new System.Drawing.Size(55, 23);
			this.btnPrevDay.TabIndex = 18;
			this.btnPrevDay.Text = "<<1D";
			this.btnPrevDay.UseVisualStyleBackColor = true;
			this.btnPrevDay.Click += new System.EventHandler(this.btnPrevDay_Click);
			// 
			// btnPrevHour
			// 
			this.btnPrevHour.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnPrevHour.Location = new System.Drawing.Point(195, 462);
			this.btnPrevHour.Name = "btnPrevHour";
			this.btnPrevHour.Size = new System.Drawing.Size(55, 23);
			this.btnPrevHour.TabIndex = 19;
			this.btnPrevHour.Text = "<1H";
			this.btnPrevHour.UseVisualStyleBackColor = true;
			this.btnPrevHour.Click += new System.EventHandler(this.btnPrevHour_Click);
			// 
			// btnNextHour
			// 
			this.btnNextHour.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnNextHour.Location = new System.Drawing.Point(256, 462);
			this.btnNextHour.Name = "btnNextHour";
			this.btnNextHour.Size = new System.Drawing.Size(55, 23);
			this.btnNextHour.TabIndex = 20;
			this.btnNextHour.Text = "1H>";
			this.btnNextHour.UseVisualStyleBackColor = true;
			this.btnNextHour.Click += new System.EventHandler(this.btnNextHour_Click);
			// 
			// btnNextDay
			// 
			this.btnNextDay.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnNextDay.Location = new System.Drawing.Point(317, 462);
			this.btnNextDay.Name = "btnNextDay";
			this.btnNextDay.Size = new System.Drawing.Size(55, 23);
			this.btnNextDay.TabIndex = 21;
			this.btnNextDay.Text = "1D>>";
			this.btnNextDay.UseVisualStyleBackColor = true;
			this.btnNextDay.Click += new System.EventHandler(this.btnNextDay_Click);
			// 
			// btnNextWeek
			// 
			this.btnNextWeek.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnNextWeek.Location = new System.Drawing.Point(378, 462);
			this.btnNextWeek.Name = "btnNextWeek";
			this.btnNextWeek.Size = new System.Drawing.Size(55, 23);
			this.btnNextWeek.TabIndex = 22;
			this.btnNextWeek.Text = "1W>>>";
			this.btnNextWeek.UseVisualStyleBackColor = true;
			this.btnNextWeek.Click += new System.EventHandler(this.btnNextWeek_Click);
			// 
			// btnNextMonth
			// 
			this.btnNextMonth.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnNextMonth.Location = new System.Drawing.Point(439, 461);
			this.btnNextMonth.Name = "btnNextMonth";
			this.btnNextMonth.Size = new System.Drawing.Size(55, 23);
			this.btnNextMonth.TabIndex = 23;
			this.btnNextMonth.Text = "1M>>>>";
			this.btnNextMonth.UseVisualStyleBackColor = true;
			this.btnNextMonth.Click += new System.EventHandler(this.btnNextMonth_Click);
			// 
			// Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(787, 497);
			this.Controls.Add(this.btnNextMonth);
			this.Controls.Add(this.btnNextWeek);
			this.Controls.Add(this.btnNextDay);
			this.Controls.Add(this.btnNextHour);
			this.Controls.Add(this.btnPrevHour);
			this.Controls.Add(this.btnPrevDay);
			this.Controls.Add(this.btnPrevWeek);
			this.Controls.Add(this.btnPrevMonth);
			this.Controls.Add(this.panelParam);
			this.Controls.Add(this.panelStars);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(720, 480);
			this.Name = "Main";
			this.Text = "星座早見盤ソフト「星空の軌跡」 Ver1.61";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.Main_Load);
			this.panelParam.ResumeLayout(false);
			this.panelParam.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}

/*
 * Shows one or more calls in a single WinForms control, as a row of contact avatars on a framed
 * background with a name caption underneath and answer, discard and detach buttons. SetSizes
 * rebuilds the picture: create_View prerenders a cycle of slightly rotated frames through
 * createBackBitmap, then AllViewFontEm resizes the control and draws the upright background. A 30
 * ms timer, started whenever the control becomes visible, wobbles through those frames while calls
 * are pending, grows the avatars while the mouse hovers, and picks buttons through
 * setDisplayButtons. The call-state flags are turned on by the constructor and UpdateCallState,
 * and nothing in this code clears them. Calls must be added and SetSizes run before the animation
 * can show anything, since showView needs backImages and createBackBitmap needs bufferBitmap.
 */
namespace RennoZa.LanmeniaII.Callpad {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using RennoZa.App;
	using RennoZa.App.DataTypes;
	using RennoZa.Common;
	using RennoZa.Common.Contacts;
	using RennoZa.LanmeniaII;
	using RennoZa.LanmeniaII.Callpad;
	using RennoZa.LanmeniaII.Properties;
	using RennoZa.LanmeniaII.Common;

	/// <summary>
	/// Дисплей контакта и команд.
	/// </summary>
	internal partial class CallContactViewUniversal : UserControl, ICallContactView {
		#region копия CallContactAbstract

		/// <summary>
		/// цвет текста ленивого вида.
		/// </summary>
		public static Color colorLazyText = Color.DarkGray;
		/// <summary>
		/// цвет фона ленивого вида.
		/// </summary>
		public static Color colorLazyBack = Color.FromArgb(134, 134, 134);

		/// <summary>
		/// цвет фона активного вида.
		/// </summary>
		public static Color colorActiveBack = Color.FromArgb(134, 134, 134);

		/// <summary>
		/// цвет фона отсоединённого вида.
		/// </summary>
		public static Color colorDetachedBack = Color.FromArgb(134, 134, 134);

		/// <summary>
		/// цвет текста ленивого вида.
		/// </summary>
		public static Color colorLazyTex = Color.White;

		/// <summary>
		/// цвет текста активного вида.
		/// </summary>
		public static Color colorActiveText = Color.White;

		/// <summary>
		/// цвет текста отсоединённого вида.
		/// </summary>
		public static Color colorDetachedText = Color.White;

		/// <summary>
		/// цвет рамки невыделенного вида.
		/// </summary>
		public static Color colorFrameBack = Color.FromArgb(110, 110, 110);

		/// <summary>
		/// цвет рамки выделенного вида.
		/// </summary>
		public static Color colorFrameSelected = Color.White;

		/// <summary>
		/// предыдущее отображаемое имя.
		/// </summary>
		protected string lastDisplayName = "";

		/// <summary>
		/// стиль отображения вида.
		/// </summary>
		protected CCViewStyleEnum viewStyle = CCViewStyleEnum.ccvsThumb;

		/// <summary>
		/// вспомогательное событие.
		/// </summary>
		System.Windows.Forms.LabelEditEventHandler slidePlayBack;

		/// <summary>
		/// вспомогательное событие.
		/// </summary>
		System.Windows.Forms.LabelEditEventHandler slidePlayForward;

		/// <summary>
		/// буфер под картинку фона до изменения прозрачности.
		/// </summary>
		Bitmap bufferBitmap;

		/// <summary>
		/// буфер под картинку фона.
		/// </summary>
		Bitmap backImageBitmap;

		/// <summary>
		/// буфер под серию картинок фона прокрутки.
		/// </summary>
		List<Bitmap> backImages;

		/// <summary>
		/// флаг подсветки выделения вида.
		/// </summary>
		protected bool selected = false;

		/// <summary>
		/// скорость прокрутки цикла эффектов фона.
		/// </summary>
		int playStep = 1;

		/// <summary>
		/// количество эффектов цикла.
		/// </summary>
		int backEffectsCnt = 5;

		/// <summary>
		/// текущая позиция в цикле эффектов.
		/// </summary>
		int backEffectDefault = 2;

		/// <summary>
		/// позиция по умолчанию в цикле эффектов.
		/// </summary>
		int backEffectFromDefault = 2;

		/// <summary>
		/// шаг изменения размера вида.
		/// </summary>
		int lazyTransparancyStep = 5;

		/// <summary>
		/// состояние видимости вида.
		/// </summary>
		bool visibleState = true;

		/// <summary>
		/// идентификатор вызова вида.
		/// </summary>
		public string call_id;

		/// <summary>
		/// флаг наличия исходящего вызова.
		/// </summary>
		bool anyCallOutgoing;

		/// <summary>
		/// флаг наличия вызова с видео.
		/// </summary>
		bool anyCallHasVideo;

		/// <summary>
		/// флаг наличия подтверждённого вызова.
		/// </summary>
		bool anyCallConfirmed;

		/// <summary>
		/// флаг наличия завершённого вызова.
		/// </summary>
		bool anyCallEnded;

		/// <summary>
		/// текущий размер аватара.
		/// </summary>
		protected int oldValue;

		/// <summary>
		/// размер елементика.
		/// </summary>
		protected int oldAlpha;

		/// <summary>
		/// высота подписи.
		/// </summary>
		protected int oldTopStarter;

		/// <summary>
		/// размер отступа.
		/// </summary>
		protected int oldStep;

		/// <summary>
		/// ширина картинки вида.
		/// </summary>
		int viewWidth;

		/// <summary>
		/// высота картинки вида.
		/// </summary>
		int viewHeight;

		/// <summary>
		/// размер вида в свёрнутом состоянии.
		/// </summary>
		int oldWidth;

		/// <summary>
		/// наибольший размер аватара.
		/// </summary>
		int oldFontSize;

		/// <summary>
		/// флаг показа кнопок.
		/// </summary>
		bool showButtons;

		/// <summary>
		/// флаг нахождения курсора над видом.
		/// </summary>
		bool playExt;

		/// <summary>
		/// флаг завершения прокрутки эффектов.
		/// </summary>
		bool animateToPlay;

		/// <summary>
		/// режим прокрутки эффектов.
		/// </summary>
		bool playForward;

		/// <summary>
		/// режим увеличения вида.
		/// </summary>
		bool playBack;

		/// <summary>
		/// режим уменьшения вида.
		/// </summary>
		bool fullSizeStep;

		#endregion

		#region COM objects

		/// <summary>
		/// глобальный доступ к анализатору звонков.
		/// </summary>
		RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess callManager;

		/// <summary>
		/// пульт вызовов ответственный за этот вид.
		/// </summary>
		RennoZa.LanmeniaII.Callpad.ICallpad callPad;

		#endregion

		#region данные вызовов

		/// <summary>
		/// информация о вызовах делимых режимом конференц-связи в текущем виде.
		/// </summary>
		public Dictionary<string, AppCallInfo> CallsInfo
		{
			// Returns the live dictionary rather than a copy, keyed by call id, so a caller that
			// changes it changes what this view draws and counts.
			get { return calls_info; }
		}

		/// <summary>
		/// информация о вызовах делимых режимом конференц-связи в текущем виде.
		/// </summary>
		Dictionary<string, AppCallInfo> calls_info;

		#endregion

		#region внешний интерфейс

		/// <summary>
		/// Режим подсветки выделения вида.
		/// </summary>
		public bool IsSelected
		{
			get { return selected; }
			set
			{
				// Redraws at the current item size because createBackBitmap picks the frame colour
				// from IsSelected; AllViewFontEm still caps the size at oldFontSize.
				selected = value;
				AllViewFontEm(oldAlpha);
			}
		}

		/// <summary>
		/// After AllViewFontEm this covers the picture plus the caption strip, viewHeight +
		/// oldTopStarter.
		/// </summary>
		public int WholeHeight {
			get { return Height; }
		}

		#endregion

		#region Pseudo events

		/// <summary>
		/// создать событие прокрутки результатов вперёд.
		/// </summary>
		public event System.Windows.Forms.LabelEditEventHandler OnSlidePlayForward {
			// The handler is kept in the private delegate field so the control can invoke it
			// directly; Delegate.Combine with a null field simply yields the new handler.
			add { slidePlayForward = (System.Windows.Forms.LabelEditEventHandler)System.Delegate.Combine(slidePlayForward, value); }
			remove { slidePlayForward = (System.Windows.Forms.LabelEditEventHandler)System.Delegate.Remove(slidePlayForward, value); }
		}

		/// <summary>
		/// создать событие прокрутки результатов назад.
		/// </summary>
		public event System.Windows.Forms.LabelEditEventHandler OnSlidePlayBack {
			// Handlers added here are raised by the detach button with the view's call_id.
			add { slidePlayBack = (System.Windows.Forms.LabelEditEventHandler)System.Delegate.Combine(slidePlayBack, value); }
			remove { slidePlayBack = (System.Windows.Forms.LabelEditEventHandler)System.Delegate.Remove(slidePlayBack, value); }
		}

		#endregion

		#region Конструктор и его методы

		/// <summary>
		/// The dictionary is created after the designer controls exist. The control starts hidden
		/// so that showing it later raises VisibleChanged, which starts the animation timer.
		/// </summary>
		public CallContactViewUniversal() {
			InitializeComponent();
			InitView();
			calls_info = new Dictionary<string, AppCallInfo>();
			this.Visible = false;
		}

		/// <summary>
		/// Chains to the parameterless constructor first, so calls_info exists before the first
		/// call is added.
		/// </summary>
		public CallContactViewUniversal(AppCallInfo call_info, CCViewStyleEnum style)
			: this() {
			// A null call leaves the view empty but marks it confirmed, which suppresses the
			// pending-call wobble and the answer buttons.
			if (call_info != null) {
				calls_info.Add(call_info.call_id, call_info);
				call_id = call_info.call_id;
			} else {
				anyCallConfirmed = true;
			}
			viewStyle = style;
			// Unknown styles fall through the default label to the thumb colours.
			switch (style) {
				case CCViewStyleEnum.ccvsActive:
					lblName.ForeColor = colorActiveText;
					BackColor = colorActiveBack;
					break;
				case CCViewStyleEnum.ccvsDetached:
					lblName.ForeColor = colorDetachedText;
					BackColor = colorDetachedBack;
					break;
				default:
				case CCViewStyleEnum.ccvsThumb:
					lblName.ForeColor = colorLazyTex;
					BackColor = colorLazyBack;
					break;
			}
		}

		/// <summary>
		/// Called from the constructor and does nothing.
		/// </summary>
		internal void InitView() {
		}

		#endregion

		#region высокоуровневые методы

		/// <summary>
		/// добавить информацию о вызове в текущий вид.
		/// </summary>
		/// <param name="call_info">информация о вызове.</param>
		public void addCallInfo(AppCallInfo call_info) {
			// A call id that is already present is ignored and the first info is kept; a null
			// argument throws when call_id is read.
			if (!calls_info.ContainsKey(call_info.call_id)) {
				calls_info.Add(call_info.call_id, call_info);
			}
		}

		/// <summary>
		/// заменить информацию о вызовах в текущем виде.
		/// </summary>
		/// <param name="call_info">информация о вызове.</param>
		public void replaceCallInfo(AppCallInfo call_info) {
			// Values are copied out first because removing entries from a Dictionary while
			// enumerating it throws InvalidOperationException.
			List<AppCallInfo> calls = new List<AppCallInfo>();
			foreach (KeyValuePair<string, AppCallInfo> pair in calls_info) {
				calls.Add(pair.Value);
			}
			for (int i = 0; i < calls.Count; i++) {
				deleteCallInfo(calls[i]);
			}
			// Passing null leaves the view with no calls.
			if (call_info != null) {
				addCallInfo(call_info);
			}
		}

		/// <summary>
		/// удалить информацию о вызове в текущий вид.
		/// </summary>
		/// <param name="call_info">информация о вызове.</param>
		public void deleteCallInfo(AppCallInfo call_info) {
			// A null info is ignored.
			if (call_info != null) {
				deleteCallInfo(call_info.call_id);
			}
		}
		/// <summary>
		/// удалить информацию о вызове в текущий вид.
		/// </summary>
		/// <param name="call_id">идентификатор вызова.</param>
		public void deleteCallInfo(string call_id) {
			// An id that is not present is a no-op.
			if (calls_info.ContainsKey(call_id)) {
				calls_info.Remove(call_id);
			}
		}
		/// <summary>
		/// выполнить генерацию кода отозра для любого вида.
		/// </summary>
		/// <returns>код отображения.</returns>
		private string createDisplayCode() {
			// Joins the call ids with "_" in dictionary order, for example ids a and b give "a_b",
			// and an empty view gives ""; SetSizes compares this code to detect a change of
			// membership.
			string result = "";
			int i = 0;
			foreach (KeyValuePair<string, AppCallInfo> pair in calls_info) {
				if (i != 0) {
					result += "_";
				}
				result += pair.Value.call_id;
				i++;
			}
			return result;
		}


		/// <summary>
		/// Произвести изменения во внешнем виде.
		/// </summary>
		/// <param name="itemSize">размер елементика.</param>
		/// <param name="space">размер отступа.</param>
		/// <param name="fontSize">размер шрифта.</param>
		public void SetSizes(int itemSize, int space, int fontSize) {
			string code = createDisplayCode();
			// Rebuilds only when the membership, item size or spacing changed, or when the width
			// differs from itemSize + 4*space; for example itemSize 64 and space 3 expect a width
			// of 76.
			if (lastDisplayName != code || itemSize != oldAlpha || space != oldStep || Width != (itemSize + 4*space)) {
				oldAlpha = itemSize;
				lastDisplayName = code;
				// oldWidth is the resting avatar size that the timer returns to, and fontSize
				// becomes the upper bound AllViewFontEm clamps to.
				oldWidth = itemSize + 4 * oldStep;
				oldFontSize = fontSize;
				// The caption strip is a quarter of the item size, so 64 gives 16 pixels.
				oldTopStarter = (oldAlpha / 4);
				oldStep = space;
				// The rotated frame cycle is built first, then AllViewFontEm sizes the control,
				// draws the upright background and refreshes the caption.
				create_View(itemSize);
				AllViewFontEm(itemSize);
			}
		}

		/// <summary>
		/// Создать типовой фон в виде заданных размеров.
		/// </summary>
		/// <param name="s">размер фона.</param>
		/// <returns>картинка фона заданного размера.</returns>
		public Bitmap newEmptyBitmap(Size s) {
			// The caller owns the returned bitmap; it is filled with the current BackColor, so the
			// style colour chosen in the constructor becomes the base of every frame.
			Bitmap result = new Bitmap(s.Width, s.Height);
			Graphics g = Graphics.FromImage(result);
			SolidBrush backBrush = new SolidBrush(BackColor);
			g.FillRectangle(backBrush, 0, 0, result.Width, result.Height);
			backBrush.Dispose();
			g.Dispose();
			return result;
		}

		/// <summary>
		/// нарисовать на фоне граничные линии.
		/// </summary>
		public void Set_Foreground_Bord() {
			// Copies backImageBitmap onto bufferBitmap at its own size, so bufferBitmap must
			// already exist; Graphics.FromImage throws on null.
			Graphics g = Graphics.FromImage(bufferBitmap);
			if (backImageBitmap != null) {
				g.DrawImage(backImageBitmap, new Rectangle(0, 0, backImageBitmap.Width, backImageBitmap.Height));
			}
			g.Dispose();
		}

		/// <summary>
		/// применить фон.
		/// </summary>
		public void applyBackground() {
			// The bitmap object itself becomes BackgroundImage, so it must stay undisposed while
			// shown; AllViewFontEm checks this before disposing the previous buffer.
			BackgroundImage = bufferBitmap;
			Refresh();
		}

		/// <summary>
		/// Произвести изменения во внешнем виде (вынесено отдельно).
		/// </summary>
		/// <param name="value">Размер аватара.</param>
		public void AllViewFontEm(int value) {
			// Clamps to the maximum size, for example 90 with oldFontSize 80 becomes 80.
			if (value > oldFontSize) { value = oldFontSize; }
			oldValue = value;
			// The width grows with the number of calls: two calls at 64 with a step of 3 give 2*64
			// + 12 = 140, and the height is 64 + 12 = 76.
			viewWidth = calls_info.Count * value + 4 * oldStep;
			this.viewHeight = value + 4 * oldStep;
			this.Size = new Size(viewWidth, viewHeight + oldTopStarter);
			// The caption sits directly under the picture and fills the strip of height
			// oldTopStarter.
			lblName.Bounds = new Rectangle(0, viewHeight, viewWidth, oldTopStarter);

			Bitmap tmpVid = newEmptyBitmap(new Size(this.Width, this.Height));
			if (tmpVid != null) {
				Bitmap oldBuffer = bufferBitmap;
				// The buffer becomes a copy of the blank background; the temporary bitmap is then
				// disposed.
				bufferBitmap = new Bitmap(tmpVid);
				tmpVid.Dispose();
				if (backImageBitmap != null) {
					backImageBitmap.Dispose();
				}
				// Angle 0 gives the upright picture; a null result means there are no calls, and
				// the old background stays in place.
				backImageBitmap = createBackBitmap(oldValue, 0);
				if (backImageBitmap != null) {
					Set_Foreground_Bord();
					applyBackground();
				}
				// The previous buffer is disposed only when it is neither the displayed background
				// nor one of the frames in backImages, because showView assigns those frames to
				// bufferBitmap and the cycle still needs them.
				if (oldBuffer != null && oldBuffer != BackgroundImage && (backImages == null || !backImages.Contains(oldBuffer))) {
					oldBuffer.Dispose();
				}
			}
			// The caption is rebuilt on every resize, so name changes appear on the next redraw.
			updateDisplayInfo();
        }

		/// <summary>
		/// Обновить флаги состояния вызовов.
		/// </summary>
		public void UpdateCallState() {
			// Each flag is set once any call shows the state and is not reset here, so a view
			// stays confirmed even after its confirmed call is removed.
			foreach (KeyValuePair<string, AppCallInfo> pair in calls_info) {
				AppCallInfo info = pair.Value;
				if (info.currState.IsEnded) {
					anyCallEnded = true;
				}
				if (info.currState.IsConfirmed) {
					anyCallConfirmed = true;
				}
				if (!info.currState.IsIncoming) {
					anyCallOutgoing = true;
				}
				if (info.currState.HasRemoteVideo) {
					anyCallHasVideo = true;
				}
			}
		}

        /// <summary>
        /// Создает фоновую картинку вида.
        /// </summary>
        /// <param name="a">размер меток.</param>
        /// <param name="angle">угол наклона аватара.</param>
        /// <returns>картинка.</returns>
		public Bitmap createBackBitmap(int a, float angle) {
			// An empty view also hides itself; the resulting VisibleChanged clears the hover flag.
			if (calls_info == null) return null;
			if (calls_info.Count == 0) {
				Visible = false;
				return null;
			}
			if (bufferBitmap == null) return null;
			// Only the picture area is cloned, leaving out the caption strip below it.
			Bitmap clone = bufferBitmap.Clone(new Rectangle(0, 0, viewWidth, viewHeight), bufferBitmap.PixelFormat);
			Graphics g2 = Graphics.FromImage(clone);
			SolidBrush frameBrush = new SolidBrush(IsSelected?colorFrameSelected:colorFrameBack);
			// The frame is inset by oldStep and the avatars by 2*oldStep, leaving a border of
			// frame colour around them.
			g2.FillRectangle(frameBrush, new Rectangle(oldStep, oldStep, viewWidth - 2*oldStep, viewHeight - 2*oldStep));
			frameBrush.Dispose();
			int i = 0;
			foreach (KeyValuePair<string, AppCallInfo> pair in calls_info) {
				Contact lAvatar = pair.Value.contact;
				if (lAvatar != null && lAvatar.AvatarFull != null) {
					// Avatars are placed a apart from the left: with a of 64 and a step of 3 they
					// start at x 6 and 70, each drawn oldValue pixels square.
					g2.DrawImage(lAvatar.AvatarFull, i * a + 2 * oldStep, 2 * oldStep, oldValue, oldValue);
				} else {
					// Calls with no contact or no full avatar use the packaged default picture.
					g2.DrawImage(Resources.call_contact, i * a + 2 * oldStep, 2 * oldStep, oldValue, oldValue);
				}
				i++;
			}
			g2.Dispose();
			// The second clone is the canvas, so wherever the rotated image does not reach, the
			// plain background shows.
			Bitmap clone2 = bufferBitmap.Clone(new Rectangle(0, 0, viewWidth, viewHeight), bufferBitmap.PixelFormat);
			Graphics g3 = Graphics.FromImage(clone2);
			// Angles within 0.1 degree of zero are drawn unrotated.
			if (Math.Abs(angle) > 0.1) {
				double cr = viewWidth / 2d;
				double crh = viewHeight / 2d;
				double x = cr;
				double y = crh;
				// H is half the diagonal; the three points sit at H from the centre at 135, 45 and
				// 225 degrees plus the rotation, with y subtracted because screen y grows
				// downward. For a square picture of 76 at angle 0 this gives exactly (0,0), (76,0)
				// and (0,76).
				double H = Math.Sqrt(x * x + y * y);
				double rAngle = angle * Math.PI / 180d;
				double alpha1 = Math.PI * 3 / 4 + rAngle;
				double alpha2 = Math.PI * 1 / 4 + rAngle;
				double alpha3 = Math.PI * 5 / 4 + rAngle;
				PointF[] dest =	{
									new PointF((float)(cr + H * Math.Cos(alpha1)), (float)(crh - H * Math.Sin(alpha1))),
									new PointF((float)(cr + H * Math.Cos(alpha2)), (float)(crh - H * Math.Sin(alpha2))),
									new PointF((float)(cr + H * Math.Cos(alpha3)), (float)(crh - H * Math.Sin(alpha3)))
								};
				// Graphics.DrawImage with three points maps the image's upper-left, upper-right
				// and lower-left corners onto them, which rotates the picture.
				g3.DrawImage(clone, dest);
			} else {
				g3.DrawImage(clone, new Rectangle(0, 0, clone.Width, clone.Height));
			}
			g3.Dispose();
			// The first clone is released here; the caller owns the returned bitmap.
			clone.Dispose();
			return clone2;
		}

        /// <summary>
        /// Отобразить нужный вид.
        /// </summary>
        /// <param name="value">Номер вида в цикле эффектов.</param>
		public virtual void showView(int value) {
			// Does nothing until create_View has built the frames.
			if (backImages == null) return;
			// Clamps the index to the frame list, so with 5 frames 7 becomes 4 and -1 becomes 0.
			int ft = Math.Max(0, Math.Min(backImages.Count - 1, value));
			// bufferBitmap now points at a frame owned by backImages, which is why AllViewFontEm
			// will not dispose it.
			bufferBitmap = backImages[ft];
			applyBackground();
			oldValue = oldAlpha;
		}

		/// <summary>
		/// Произвести изменения во внешнем виде.
		/// </summary>
		/// <param name="value">Размер аватара.</param>
		public void create_View(int value) {
			oldValue = value;
			// Uses the same geometry as AllViewFontEm but without the oldFontSize cap.
			viewWidth = calls_info.Count * value + 4 * oldStep;
			this.viewHeight = value + 4 * oldStep;
			this.Width = viewWidth;
			this.Height = viewHeight + oldTopStarter;
			Bitmap tmpVid = newEmptyBitmap(new Size(this.Width, this.Height));
			backImages = new List<Bitmap>();
			float angle = 2f;
			// With 5 effects, a default of 2 and 2 degrees per step, the frames are rotated 4, 2,
			// 0, -2 and -4 degrees, so index 2 is the upright frame.
			for (int i = 0; i < backEffectsCnt; i++) {
				float a = (backEffectFromDefault - i) * angle;
				// Each frame starts from a fresh blank copy because createBackBitmap clones from
				// bufferBitmap and Set_Foreground_Bord then draws onto it; that same buffer is
				// what is stored in the list.
				bufferBitmap = new Bitmap(tmpVid);
				Bitmap rbm = createBackBitmap(oldAlpha, a);
				// The previous rotated picture is released once the new one replaces it.
				if (backImageBitmap != null) {
					backImageBitmap.Dispose();
				}
				backImageBitmap = rbm;
				Set_Foreground_Bord();
				backImages.Add(bufferBitmap);
			}
			tmpVid.Dispose();
		}

		/// <summary>
		/// Обновить подпись вида.
		/// </summary>
		public void updateDisplayInfo() {
			// Calls with no contact are skipped, so the caption can name fewer people than there
			// are calls.
			List<string> names = new List<string>();
			foreach (KeyValuePair<string, AppCallInfo> pair in calls_info) {
				if (pair.Value.contact != null) {
					names.Add(pair.Value.contact.DisplayName);
				}
			}
			string text = "";
			// For names A, B and C this gives the conference word followed by "A, B", the
			// conjunction and "C"; two names give the conference word followed by "A", the
			// conjunction and "B".
			if (names.Count > 1) {
				text = Resources.call_conference + " ";
				for (int i = 0; i < names.Count; i++) {
					if (i == names.Count - 1) {
						text += " " + Resources.call_and + " " + names[i];
					} else if (i > 0) {
						text += ", " + names[i];
					} else {
						text += names[i];
					}
				}
			} else if (names.Count == 1) {
				text = names[0];
			}
			lblName.Text = text;
		}
		#endregion

		#region методы отображения и режима сворачивания

		/// <summary>
		/// Надавить на кнопку детачинга.
		/// </summary>
		/// <param name="sender">сендер.</param>
		/// <param name="e">евент аргумент.</param>
		void BtnDetach_Click(object sender, EventArgs e) {
			// Raised with item index 0 and the view's call_id as the label text, only when
			// handlers are attached.
			if (slidePlayBack != null) {
				LabelEditEventArgs arg = new LabelEditEventArgs(0, call_id);
				slidePlayBack(this, arg);
			}
		}
    
		/// <summary>
		/// Надавить на кнопку прикриплять.
		/// </summary>
		void BtnAttach() {
		}

		/// <summary>
		/// Нажатие кнопки завершения вызовов.
		/// </summary>
		/// <param name="sender">отправитель.</param>
		/// <param name="e">аргументы события.</param>
		void BtnCallDiscard_Click(object sender, EventArgs e) {
			if (calls_info != null) {
				// The ids are gathered first so that ending calls does not happen while calls_info
				// is being enumerated.
				List<string> callIds = new List<string>();
				foreach (KeyValuePair<string, AppCallInfo> pair in calls_info) {
					callIds.Add(pair.Key);
				}
				foreach (string id in callIds) {
					AppCenter.Instance.EndCall(id, null);
				}
			}
		}

		/// <summary>
		/// Нажатие кнопки ответа без видео.
		/// </summary>
		/// <param name="sender">отправитель.</param>
		/// <param name="e">аргументы события.</param>
		void BtnCallAudio_Click(object sender, EventArgs e) {
			if (calls_info != null) {
				// Each call is marked to hold others if needed before it is answered without
				// video.
				Dictionary<string, AppCallInfo> cinfos = new Dictionary<string, AppCallInfo>();
				foreach (KeyValuePair<string, AppCallInfo> pair in calls_info) {
					cinfos.Add(pair.Key, pair.Value);
				}
				foreach (KeyValuePair<string, AppCallInfo> pair in cinfos) {
					pair.Value.needAction.holdOthersIfRequired = true;
					AppCenter.Instance.answerCall(pair.Key, false);
				}
			}
		}

		/// <summary>
		/// Нажатие кнопки ответа с видео.
		/// </summary>
		/// <param name="sender">отправитель.</param>
		/// <param name="e">аргументы события.</param>
		void BtnCallVideo_Click(object sender, EventArgs e) {
			if (calls_info != null) {
				// Same as the audio answer but with video requested.
				Dictionary<string, AppCallInfo> cinfos = new Dictionary<string, AppCallInfo>();
				foreach (KeyValuePair<string, AppCallInfo> pair in calls_info) {
					cinfos.Add(pair.Key, pair.Value);
				}
				foreach (KeyValuePair<string, AppCallInfo> pair in cinfos) {
					pair.Value.needAction.holdOthersIfRequired = true;
					AppCenter.Instance.answerCall(pair.Key, true);
				}
			}
		}

		/// <summary>
		/// Нажатие на вид.
		/// </summary>
		/// <param name="sender">отправитель.</param>
		/// <param name="e">аргументы события.</param>
		void CallContactView_Click(object sender, EventArgs e) {
			// Thumb views never toggle selection; other views toggle only when at least one call
			// is confirmed, then raise slide-forward once per call id. Every other click clears
			// the selection, and the IsSelected setter redraws the frame.
			if (viewStyle != CCViewStyleEnum.ccvsThumb && calls_info != null && calls_info.Count > 0) {
				bool confirmed = false;
				foreach (KeyValuePair<string, AppCallInfo> pair in calls_info) {
					if (pair.Value.currState.IsConfirmed) {
						confirmed = true;
					}
				}
				if (confirmed) {
					IsSelected = !IsSelected;
					if (slidePlayForward != null) {
						foreach (KeyValuePair<string, AppCallInfo> pair in calls_info) {
							LabelEditEventArgs arg = new LabelEditEventArgs(0, pair.Key);
							slidePlayForward(this, arg);
						}
					}
					return;
				}
			}
			IsSelected = false;
		}

		/// <summary>
		/// разместить в виде кнопку закрытия.
		/// </summary>
		public void placeCloseButton() {
			// On thumbs the detach button sits 3 pixels from the top-right corner and is shown
			// only until a call ends; other styles hide it.
			int pad = 3;
			if (viewStyle == CCViewStyleEnum.ccvsThumb) {
				btnDetach.Location = new Point(Width - btnDetach.Width - pad, pad);
			}
			btnDetach.Visible = viewStyle==CCViewStyleEnum.ccvsThumb && !anyCallEnded;
		}

		/// <summary>
		/// вывести кнопки ответа и разговора.
		/// </summary>
		/// <param name="value">флаг состояния кнопки.</param>
		public void addButtons(bool value) {
			// Placement of the close button happens on every call, but the panel is rebuilt only
			// when the requested state differs from showButtons.
			placeCloseButton();
			if (showButtons == value) return;

			int space = 4;
			// The panel is inset by 2*oldStep on the left and spans the inner width of the
			// picture.
			pnlButtons.Location = new Point(2 * oldStep, Width - 2 * oldStep - pnlButtons.Height);
			pnlButtons.Width = Width - 4 * oldStep;
			if (value) {
				// Centres discard and audio as a pair with a 4-pixel gap: a 128-pixel panel with
				// 24-pixel buttons puts discard at 38 and audio at 66.
				btnCallDiscard.Left = (pnlButtons.Width - space) / 2 - btnCallDiscard.Width;
				btnCallAudio.Left = btnCallDiscard.Left + btnCallDiscard.Width + space;
			}
			btnCallVideo.Visible = false;
			btnCallDiscard.Visible = value;
			btnCallAudio.Visible = value;
			pnlButtons.Visible = value;
			showButtons = value;
		}

		/// <summary>
		/// вывести кнопки ответа и разговора.
		/// </summary>
		/// <param name="value">флаг состояния кнопки.</param>
		public void addButtonsAndHd(bool value) {
			placeCloseButton();
			if (showButtons == value) return;
			int space = 4;
			pnlButtons.Location = new Point(2 * oldStep, Width - 2 * oldStep - pnlButtons.Height);
			pnlButtons.Width = Width - 4 * oldStep;
			if (value) {
				// Centres audio with discard on its left and video on its right: a 128-pixel panel
				// gives audio 52, discard 24 and video 80.
				btnCallAudio.Left = (pnlButtons.Width - btnCallAudio.Width) / 2;
				btnCallDiscard.Left = btnCallAudio.Left - btnCallDiscard.Width - space;
				btnCallVideo.Left = btnCallAudio.Left + btnCallAudio.Width + space;

			}
			btnCallDiscard.Visible = value;
			btnCallAudio.Visible = value;
			btnCallVideo.Visible = value;
			pnlButtons.Visible = value;
			showButtons = value;
		}

		/// <summary>
		/// вывести только кнопку завершения вызова.
		/// </summary>
		/// <param name="value">флаг состояния кнопки.</param>
		public void addButtonsVideo(bool value) {
			// Unlike the other button layouts there is no early return, so it repositions on every
			// call and shows only the centred discard button.
			placeCloseButton();
			showButtons = value;
			pnlButtons.Location = new Point(2 * oldStep, Width - 2 * oldStep - pnlButtons.Height);
			pnlButtons.Width = Width - 4 * oldStep;
			if (value) {
				btnCallDiscard.Left = (pnlButtons.Width - btnCallDiscard.Width) / 2;
			}
			btnCallDiscard.Visible = value;
			btnCallAudio.Visible = false;
			btnCallVideo.Visible = false;
			pnlButtons.Visible = value;
		}

		/// <summary>
		/// спрятать все кнопки.
		/// </summary>
		/// <param name="value">флаг состояния кнопки.</param>
		public void noAddButtons(bool value) {
			// Hides the panel but records the requested value in showButtons, so a later
			// addButtons call with the same value returns early.
			placeCloseButton();
			pnlButtons.Visible = false;
			showButtons = value;
		}

		/// <summary>
		/// спрятать все кнопки.
		/// </summary>
		/// <param name="value">флаг состояния кнопки.</param>
		public void noButtons(bool value) {
			// Hides the panel and always records false, so the next request to show buttons goes
			// ahead.
			placeCloseButton();
			pnlButtons.Visible = false;
			showButtons = false;
		}

		/// <summary>
		/// Выделяем кнопки.
		/// </summary>
		/// <param name="value">Выделить кнопки активный вид.</param>
		public void setDisplayButtons(bool value) {
			// Detached or ended views show no buttons. Unconfirmed outgoing calls get discard
			// only, and only on a thumb at full size. Unconfirmed incoming calls get discard,
			// audio and video if any call has remote video, otherwise discard and audio, and only
			// thumbs honour value. Confirmed calls hide the panel.
			if (viewStyle == CCViewStyleEnum.ccvsDetached || anyCallEnded) {
				noButtons(value);
				return;
			}
			if (!anyCallConfirmed) {
				if (anyCallOutgoing) {
					if (viewStyle == CCViewStyleEnum.ccvsThumb && oldValue == oldFontSize) {
						addButtonsVideo(value);
						return;
					}
					addButtonsVideo(false);
					return; 
				}
				if (anyCallHasVideo) {
					if (viewStyle == CCViewStyleEnum.ccvsThumb) {
						addButtonsAndHd(value);
						return;
					}
					addButtonsAndHd(false);
					return;
				}
				if (viewStyle == CCViewStyleEnum.ccvsThumb) {
					addButtons(value);
					return;
				}
				addButtons(false);
				return;
			} 
			if (viewStyle == CCViewStyleEnum.ccvsThumb) {
				noAddButtons(value);
				return;
			}
			noButtons(value);
		}

		/// <summary>
		/// Таймер ожидания для FX функции.
		/// </summary>
		/// <param name="sender">отправитель события.</param>
		/// <param name="e">аргументы события.</param>
		private void TimerFXStart_Tick(object sender, EventArgs e) {
			// The first tick after the control is shown resets the phases so the animation starts
			// in the shrink phase.
			if (visibleState) {
				visibleState = false;
				fullSizeStep = true;
				playForward = false;
				playBack = false;
			}
			if (playForward) {
				if (anyCallConfirmed) {
					animateToPlay = true;
				}
				// The frame index bounces inside the cycle: from 2 with step 1 it goes 3, 4, then
				// reverses to 3, 2, 1, 0, then reverses again.
				if (backEffectDefault + playStep >= backEffectsCnt || backEffectDefault + playStep < 0) {
					playStep *= -1;
				}
				backEffectDefault += playStep;
				showView(backEffectDefault);
				// Once stopping has been requested, the wobble ends when it reaches the upright
				// frame and hands over to the grow phase.
				if (animateToPlay && backEffectDefault == backEffectFromDefault) {
					playForward = false;
					playBack = true;
				}
				if (anyCallOutgoing) {
					setDisplayButtons(true);
				}
				// Keeps the avatars at resting size while wobbling.
				if (oldValue != oldWidth) {
					AllViewFontEm(oldWidth);
				}
			} else if (playBack) {
				// When the mouse is gone, this switches to the shrink phase; while it hovers the
				// avatars grow 5 pixels a tick up to oldFontSize, so 64 to 80 takes 4 ticks, about
				// 120 ms.
				if (!playExt) {
					playBack = false;
					fullSizeStep = true;
					if (anyCallConfirmed) {
						setDisplayButtons(false);
					} else if (anyCallOutgoing) {
						setDisplayButtons(true);
					} else {
						setDisplayButtons(false);
					}
				} else if (oldValue < oldFontSize) {
					int v = Math.Min(oldFontSize, oldValue + lazyTransparancyStep);
					AllViewFontEm(v);
					if (anyCallConfirmed) {
						setDisplayButtons(false);
					} else if (anyCallOutgoing) {
						setDisplayButtons(true);
					}
				} else {
					setDisplayButtons(true);
				}
			} else if (fullSizeStep) {
				if (playExt) {
					playBack = true;
					fullSizeStep = false;
				} else if (oldValue > oldWidth) {
					int b = Math.Max(oldAlpha, oldValue - lazyTransparancyStep);
					AllViewFontEm(b);
					if (!anyCallConfirmed) {
						if (anyCallOutgoing) {
							setDisplayButtons(true);
						} else {
							setDisplayButtons(false);
						}
					} else {
						setDisplayButtons(false);
					}
				} else if (!anyCallConfirmed && !anyCallEnded) {
					fullSizeStep = false;
					playForward = true;
				}
				if (!anyCallConfirmed) {
					if (anyCallOutgoing && viewStyle == CCViewStyleEnum.ccvsThumb) {
						setDisplayButtons(true);
					}
				} else {
					setDisplayButtons(false);
				}
			}
			// A hidden view stops the timer and returns to resting size; VisibleChanged restarts
			// the timer the next time it is shown.
			if (!Visible) {
				TimerFXStart.Stop();
				setDisplayButtons(false);
				AllViewFontEm(oldWidth);
			}
		}

		/// <summary>
		/// Курсор мыши на элементе.
		/// </summary>
		/// <param name="sender">отправитель.</param>
		/// <param name="e">аргументы события.</param>
		private void RTTHoverExt(object sender, EventArgs e) {
			// Hovering a wobbling thumb asks the wobble to stop at its upright frame.
			playExt = true;
			if (playForward && viewStyle == CCViewStyleEnum.ccvsThumb) {
				animateToPlay = true;
			}
		}

		/// <summary>
		/// Курсор мыши покинул элемент.
		/// </summary>
		/// <param name="sender">отправитель.</param>
		/// <param name="e">аргументы события.</param>
		private void RTTUneHoverExt(object sender, EventArgs e) {
			// The stop request is withdrawn only while calls are still pending and not ended, so
			// the wobble resumes after the mouse leaves.
			playExt = false;
			if (!anyCallConfirmed && !anyCallEnded) {
				animateToPlay = false;
			}
		}

		/// <summary>
		/// Изменение видимости вида.
		/// </summary>
		/// <param name="sender">отправитель.</param>
		/// <param name="e">аргументы события.</param>
		private void CallContactViewVisibleChanged(object sender, EventArgs e) {
			// Showing sets visibleState so the first tick resets the phases; hiding clears the
			// hover flag so the view does not stay enlarged.
			if (Visible) {
				visibleState = true;
				TimerFXStart.Start();
			} else {
				playExt = false;
			}
		}

		#endregion
		#region ICallContactView Members

		/// <summary>
		/// These explicit interface members forward straight to the Control properties of the same
		/// name.
		/// </summary>
		System.Windows.Forms.Control RennoZa.LanmeniaII.Callpad.ICallContactView.Parent {
			get { return this.Parent; }
			set { this.Parent = value; }
		}

		System.Drawing.Point RennoZa.LanmeniaII.Callpad.ICallContactView.Location {
			get { return this.Location; }
			set { this.Location = value; }
		}

		System.Drawing.Size RennoZa.LanmeniaII.Callpad.ICallContactView.Size {
			get { return this.Size; }
			set { this.Size = value; }
		}

		bool RennoZa.LanmeniaII.Callpad.ICallContactView.Visible {
			get { return this.Visible; }
			set { this.Visible = value; }
		}

		#endregion

		#region RennoZa.LanmeniaII.Callpad.ICallContactView Members

		/// <summary>
		/// Глобальный анализатор звонков.
		/// </summary>
		public RennoZa.GarsaRo.Common.IGarsaRoGlobalAccess Callmanager {
			get { return callManager; }
			set { callManager = value; }
		}

		/// <summary>
		/// Текущий пульт звонков.
		/// </summary>
		public RennoZa.LanmeniaII.Callpad.ICallpad CallPad {
			get { return callPad; }
			set { callPad = value; }
		}

		#endregion

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.LabelControl btnDetach;
		private System.Windows.Forms.Timer timerIdle;
		protected DevExpress.XtraEditors.LabelControl lblName;
		private System.Windows.Forms.Timer TimerFXStart;
		private DevExpress.XtraEditors.LabelControl btnCallDiscard;
		private DevExpress.XtraEditors.LabelControl btnCallAudio;
		private DevExpress.XtraEditors.LabelControl btnCallVideo;
		private DevExpress.XtraEditors.PanelControl pnlButtons;

		/// <summary>
		/// Disposing the container releases the two timers created with it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every child control forwards MouseEnter and MouseLeave to the same hover handlers as the
		/// control itself, and TimerFXStart ticks every 30 ms to drive the animation.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.lblName = new DevExpress.XtraEditors.LabelControl();
			this.btnCallVideo = new DevExpress.XtraEditors.LabelControl();
			this.btnCallAudio = new DevExpress.XtraEditors.LabelControl();
			this.btnCallDiscard = new DevExpress.XtraEditors.LabelControl();
			this.btnDetach = new DevExpress.XtraEditors.LabelControl();
			this.timerIdle = new System.Windows.Forms.Timer(this.components);
			this.TimerFXStart = new System.Windows.Forms.Timer(this.components);
			this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
			((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblName.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.lblName.Appearance.Font = new System.Drawing.Font("Century Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblName.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
			this.lblName.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.lblName.AutoEllipsis = true;
			this.lblName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.lblName.Location = new System.Drawing.Point(3, 117);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(80, 17);
			this.lblName.TabIndex = 1;
			this.lblName.Text = "bb";
			this.lblName.MouseEnter += new System.EventHandler(this.RTTHoverExt);
			this.lblName.MouseLeave += new System.EventHandler(this.RTTUneHoverExt);
			// 
			// btnCallVideo
			// 
			this.btnCallVideo.Appearance.HoverImage = Resources.call_video_hover;
			this.btnCallVideo.Appearance.Image = Resources.call_video;
			this.btnCallVideo.Appearance.PressedImage = Resources.call_video_pressed;
			this.btnCallVideo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.btnCallVideo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btnCallVideo.Location = new System.Drawing.Point(24, 0);
			this.btnCallVideo.Name = "btnVideo";
			this.btnCallVideo.Size = new System.Drawing.Size(24, 24);
			this.btnCallVideo.TabIndex = 1;
			this.btnCallVideo.Visible = false;
			this.btnCallVideo.Click += new System.EventHandler(this.BtnCallVideo_Click);
			this.btnCallVideo.MouseEnter += new System.EventHandler(this.RTTHoverExt);
			this.btnCallVideo.MouseLeave += new System.EventHandler(this.RTTUneHoverExt);
			// 
			// btnCallAudio
			// 
			this.btnCallAudio.Appearance.HoverImage = Resources.call_audio_hover;
			this.btnCallAudio.Appearance.Image = Resources.call_audio;
			this.btnCallAudio.Appearance.PressedImage = Resources.call_audio_pressed;
			this.btnCallAudio.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.btnCallAudio.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btnCallAudio.Location = new System.Drawing.Point(48, 0);
			this.btnCallAudio.Name = "btnAudio";
			this.btnCallAudio.Size = new System.Drawing.Size(24, 24);
			this.btnCallAudio.TabIndex = 1;
			this.btnCallAudio.Visible = false;
			this.btnCallAudio.Click += new System.EventHandler(this.BtnCallAudio_Click);
			this.btnCallAudio.MouseEnter += new System.EventHandler(this.RTTHoverExt);
			this.btnCallAudio.MouseLeave += new System.EventHandler(this.RTTUneHoverExt);
			// 
			// btnCallDiscard
			// 
			this.btnCallDiscard.Appearance.HoverImage = Resources.call_discard_hover;
			this.btnCallDiscard.Appearance.Image = Resources.call_discard;
			this.btnCallDiscard.Appearance.PressedImage = Resources.call_discard_pressed;
			this.btnCallDiscard.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.btnCallDiscard.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btnCallDiscard.Location = new System.Drawing.Point(0, 0);
			this.btnCallDiscard.Name = "btnCallDiscard";
			this.btnCallDiscard.Size = new System.Drawing.Size(24, 24);
			this.btnCallDiscard.TabIndex = 1;
			this.btnCallDiscard.Visible = false;
			this.btnCallDiscard.Click += new System.EventHandler(this.BtnCallDiscard_Click);
			this.btnCallDiscard.MouseEnter += new System.EventHandler(this.RTTHoverExt);
			this.btnCallDiscard.MouseLeave += new System.EventHandler(this.RTTUneHoverExt);
			// 
			// btnDetach
			// 
			this.btnDetach.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnDetach.Appearance.HoverImage = Resources.call_detach_hover;
			this.btnDetach.Appearance.Image = Resources.call_detach;
			this.btnDetach.Appearance.PressedImage = Resources.call_detach_pressed;
			this.btnDetach.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			this.btnDetach.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.btnDetach.Location = new System.Drawing.Point(70, 2);
			this.btnDetach.Name = "btnDetach";
			this.btnDetach.Size = new System.Drawing.Size(13, 9);
			this.btnDetach.TabIndex = 0;
			this.btnDetach.Visible = false;
			this.btnDetach.Click += new System.EventHandler(this.BtnDetach_Click);
			this.btnDetach.MouseEnter += new System.EventHandler(this.RTTHoverExt);
			this.btnDetach.MouseLeave += new System.EventHandler(this.RTTUneHoverExt);
			// 
			// TimerFXStart
			// 
			this.TimerFXStart.Interval = 30;
			this.TimerFXStart.Tick += new System.EventHandler(this.TimerFXStart_Tick);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Appearance.BackColor = System.Drawing.Color.FromArgb(56, 0, 0, 0);
			this.pnlButtons.Appearance.Options.UseBackColor = true;
			this.pnlButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pnlButtons.Controls.Add(this.btnCallDiscard);
			this.pnlButtons.Controls.Add(this.btnCallVideo);
			this.pnlButtons.Controls.Add(this.btnCallAudio);
			this.pnlButtons.Location = new System.Drawing.Point(3, 63);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(80, 24);
			this.pnlButtons.TabIndex = 2;
			this.pnlButtons.Visible = false;
			this.pnlButtons.MouseEnter += new System.EventHandler(this.RTTHoverExt);
			this.pnlButtons.MouseLeave += new System.EventHandler(this.RTTUneHoverExt);
			// 
			// CallContactViewUniversal
			// 
			this.BackColor = System.Drawing.Color.FromArgb(77, 77, 77);
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.btnDetach);
			this.Controls.Add(this.lblName);
			this.DoubleBuffered = true;
			this.Name = "CallContactViewUniversal";
			this.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.Size = new System.Drawing.Size(86, 135);
			this.VisibleChanged += new System.EventHandler(this.CallContactViewVisibleChanged);
			this.Click += new System.EventHandler(this.CallContactView_Click);
			this.MouseEnter += new System.EventHandler(this.RTTHoverExt);
			this.MouseLeave += new System.EventHandler(this.RTTUneHoverExt);
			((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

	}
}

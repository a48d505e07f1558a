using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using DevExpress.XtraEditors;

using RennoZa.App;
using RennoZa.DraneVex.Video.DataTypes;
using RennoZa.DraneVex.Video.Enumerations;
using RennoZa.Common.Logger;


namespace RennoZa.DraneVex.Video
{
  /// <summary>
  /// Класс, реализующий панель отображения видео контента.
  /// Отображает принимаемый и передаваемый видеопотоки.
  /// Может отображать видеопотоки как в активном, так и в завершающемся разговоре
  /// </summary>
  public partial class PanelVideoConf : XtraUserControl
  {
    #region Public Events

    public event EventHandler VideoPanelMouseUp;

    #endregion
    

    #region Private Fields

    /// <summary>
    /// Список принимаемых видеопотоков для текущей конференции. 
    /// Ключом является идентификатор сессии
    /// </summary>
    private Dictionary<string, VideoViewData> _vidList = null;

    /// <summary>
    /// Список видеопотоков с веб-камер локального и подключенных участников конференции. 
    /// Ключом является идентификатор сессии
    /// </summary>
    private Dictionary<string, VideoViewData> _prevList = null;

    /// <summary>
    /// Выбранный видеопоток, который выводится в первую очередь
    /// </summary>
    private VideoViewData _previewVideo = null;

    /// <summary>
    /// Идентификатор канала вывода (для конференции)
    /// </summary>
    public int PnlID = 0;

    private List<IntPtr> _refList = null;

    /// <summary>
    /// Текущий лейаут распределения видеопотоков по окну
    /// </summary>
    private VideoLayoutConfE _curLayoutType;

    #endregion


    #region Private Enums

    /// <summary>
    /// Константы для функиции GetWindowLong
    /// </summary>
    public enum GWL
    {
      GWL_WNDPROC = (-4),
      GWL_HINSTANCE = (-6),
      GWL_HWNDPARENT = (-8),
      GWL_STYLE = (-16),
      GWL_EXSTYLE = (-20),
      GWL_USERDATA = (-21),
      GWL_ID = (-12)
    }

    /// <summary>
    /// Флаги для функции DeferWindowPos
    /// </summary>
    [Flags]
    private enum SetWindowPosFlags : uint
    {
      SWP_NOACTIVATE = 0x0010,
      SWP_SHOWWINDOW = 0x0040,
      SWP_NOCOPYBITS = 0x0100
    }

    #endregion


    #region Win32

    [DllImport("user32.dll", EntryPoint = "SetParent", ExactSpelling = true, CharSet = CharSet.Auto)]
    internal static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

    [DllImport("user32.dll", EntryPoint = "GetParent", ExactSpelling = true, CharSet = CharSet.Auto)]
    internal static extern IntPtr GetParent(IntPtr hWnd);

    [DllImport("user32.dll", EntryPoint = "DeferWindowPos")]
    private static extern IntPtr DeferWindowPos(IntPtr hWinPosInfo, IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy,
      [MarshalAs(UnmanagedType.U4)] SetWindowPosFlags uFlags);

    [DllImport("user32.dll", EntryPoint = "BeginDeferWindowPos")]
    private static extern IntPtr BeginDeferWindowPos(int nNumWindows);

    [DllImport("user32.dll", EntryPoint = "EndDeferWindowPos")]
    private static extern bool EndDeferWindowPos(IntPtr hWinPosInfo);

    [DllImport("user32.dll", EntryPoint = "CallWindowProc")]
    private static extern IntPtr CallWindowProc(IntPtr lpPrevWndFunc, IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

    [DllImport("user32.dll", EntryPoint = "GetWindowLong")]
    private static extern IntPtr GetWindowLong(IntPtr hWnd, int nIndex);

    [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
    private static extern int SetWindowLong(IntPtr hWnd, int nIndex, IntPtr dwNewLong);

    #endregion


    #region Construct/Destruct

    /// <summary>
    /// Конструктор класса инициализирующий главное окно формы,
    /// лайаут отображения, создаёт списки видеопотоков
    /// и сбрасывает выбранный видеопоток
    /// </summary>
    public PanelVideoConf()
    {
      InitializeComponent();

      MouseDown += PanelVideoMouseDown;
      MouseMove += PanelVideoMouseMove;
      MouseUp += PanelVideoMouseUp;

      _curLayoutType = VideoLayoutConfE.vleOverlay;
      initializeVideoLists();
      _previewVideo = null;
    }

    #endregion


    #region Video Lists

    /// <summary>
    /// Инициализация списков видеопотоков внутри класса.
    /// </summary>
    public void initializeVideoLists()
    {
      _vidList = new Dictionary<string, VideoViewData>();
      _prevList = new Dictionary<string, VideoViewData>();
      _refList = new List<IntPtr>();
    }

    /// <summary>
    /// Установка списков видеопотоков внутри класса. Внешняя функция.
    /// </summary>
    /// <param name="newVidList">Список входящих видеопотоков.</param>
    /// <param name="newPrevList">Список исходящих видеопотоков.</param>
    /// <param name="newRefList">Список всех ВИДЕО-ХЭНДЛОВ для данной панели. Узнаётся по вызову AppCenter.GetVidWinList() </param>
    public void setVideoLists(Dictionary<string, VideoViewData> newVidList,
                              Dictionary<string, VideoViewData> newPrevList, 
                              List<IntPtr> newRefList)
    {
      _vidList = newVidList;
      _prevList = newPrevList;
      _refList = newRefList;
    }

    #endregion


    #region Core

    /// <summary>
    /// Данный метод получает все оконные сообщения для контрола с видеоконтентом.
    /// </summary>
    /// <param name="hWnd">Указатель на контрол от которого пришло системное сообщение</param>
    /// <param name="msg">Код системного сообщения (WM_MOUSEUP, WM_PAINT и т.д.)</param>
    /// <param name="pWparam">Параметр сообщения</param>
    /// <param name="pLparam">Параметр сообщения</param>
    private IntPtr OnControlEvent(IntPtr hWnd, uint msg, IntPtr pWparam, IntPtr pLparam)
    {
      switch (msg)
      {
        case 512:
          if (VideoPanelMouseUp != null) VideoPanelMouseUp(this, new EventArgs());
          break;
        case 514: //When user releases left mouse button in video window
          PressLeftMouseButton(hWnd); //Bring that window to the front
          break;
      }
      // call original process for other messages
      foreach (KeyValuePair<string, VideoViewData> pair in _prevList)
      {
        if (hWnd == pair.Value.vid)
          return CallWindowProc(pair.Value.win32OrigProc, hWnd, msg, pWparam, pLparam);
      }
      foreach (KeyValuePair<string, VideoViewData> pair in _vidList)
      {
        if (hWnd == pair.Value.vid)
          return CallWindowProc(pair.Value.win32OrigProc, hWnd, msg, pWparam, pLparam);
      }
      return IntPtr.Zero;
    }

    /// <summary>
    /// При нажатии левой кнопки мыши в окне видеоинтерфейса выбранный
    /// входящий видеопоток выводится в первую очередь.
    /// Если окно не относится к входящим видеопотокам, выбирается окно своей веб-камеры
    /// </summary>
    /// <param name="hWnd">Окно, на котором нажата левая кнопка мыши</param>
    private void PressLeftMouseButton(IntPtr hWnd)
    {
      foreach (KeyValuePair<string, VideoViewData> pair in _vidList)
      {
        //If image was from Vid dictionary we need only to find in common window
        if (hWnd == pair.Value.vid)
        {
          _previewVideo = pair.Value;
          resizeVid();
          return;
        }
      }
      _previewVideo = getFirstPrevElement();
      resizeVid();  
    }

    /// <summary>
    /// Присоединение внешнего Win32 обработчика (OnControlEvent) к хэндлу пришедшего видеопотока
    /// </summary>
    /// <param name="vv">Видеопоток, которому надо присоединить внешнего Win32 обработчика</param>
    private void CreateWin32WndProcHandler(VideoViewData vv)
    {
      vv.win32OrigProc = GetWindowLong(vv.vid, (int)GWL.GWL_WNDPROC);
      vv.win32NewProcHandler = OnControlEvent;
      SetWindowLong(vv.vid, (int)GWL.GWL_WNDPROC, Marshal.GetFunctionPointerForDelegate(vv.win32NewProcHandler));
    }

    /// <summary>
    /// Освобождение внешнего Win32 обработчика (OnControlEvent) от хэндла пришедшего видеопотока
    /// </summary>
    /// <param name="vv">Видеопоток, у которого надо освободить внешнего Win32 обработчика</param>
    private void RemoveWin32WndProcHandler(VideoViewData vv)
    {
      if (vv.win32OrigProc == IntPtr.Zero || vv.vid == IntPtr.Zero) return;
      SetWindowLong(vv.vid, (int)GWL.GWL_WNDPROC, vv.win32OrigProc);
      vv.win32NewProcHandler = null;
    }

    #endregion

    /// <summary>
    /// Внешнее свойство. Возвращает список входящих видеопотоков.
    /// </summary>
    public Dictionary<string, VideoViewData> VidList
    {
      get
      {
        return _vidList;
      }
    }

    /// <summary>
    /// Внешнее свойство. Возвращает список исходящих видеопвопотоков.
    /// </summary>
    public Dictionary<string, VideoViewData> PrevList
    {
      get
      {
        return _prevList;
      }
    }

    /// <summary>
    /// Внешнее свойство. Возвращает список всех ВИДЕО-ХЭНДЛОВ для данной панели.
    /// </summary>
    public List<IntPtr> RefList
    {
      get
      {
        return _refList;
      }
    }

    /// <summary>
    /// Получение видеопотока из списка входящих видеопотоков по ключу KEY
    /// </summary>
    /// <param name="key">Идентификатор видеопотока</param>
    /// <returns>Видеопоток с найденным идентификатором</returns>
    public VideoViewData getVidElement(string key)
    {
      if (_vidList != null && _vidList.Count > 0) return _vidList[key];

      return null;
    }

    /// <summary>
    /// Получение первого идентификатора видеопотока из списка входящих видеопотоков
    /// </summary>
    /// <returns>Первый идентификатор видеопотока </returns>
    public string getFirstVidKey()
    {
      foreach (KeyValuePair<string, VideoViewData> pair in _vidList)
        return pair.Key;
      return null;
    }

    /// <summary>
    /// Получение первого видеопотока из списка входящих видеопотоков
    /// </summary>
    /// <returns>Первый видеопоток из списка</returns>
    public VideoViewData getFirstVidElement()
    {
      foreach (KeyValuePair<string, VideoViewData> pair in _vidList)
        return _vidList[pair.Key];
      return null;
    }

    /// <summary>
    /// Получение первого видеопотока из списка исходящих видеопотоков
    /// (как правило, это всегда окно своей веб-камеры)
    /// </summary>
    /// <returns>Первый видеопоток из списка</returns>
    public VideoViewData getFirstPrevElement()
    {
      foreach (KeyValuePair<string, VideoViewData> pair in _prevList)
        return _prevList[pair.Key];
      return null;
    }
    
    /// <summary>
    /// Добавление дополнительного видеопотока 
    /// </summary>
    /// <param name="newCallID">идентификатор видеопотока</param>
    /// <param name="newVid">хэндл видеопотока</param>
    /// <param name="newRefList">Список всех ВИДЕО-ХЭНДЛОВ для данной панели.</param>
    public void addVid(string newCallID, IntPtr newVid, List<IntPtr> newRefList)
    {
      VideoViewData VidDat = new VideoViewData(newCallID, true, newVid);

      if (newRefList != null)
      {
        _refList.Clear();
        foreach (IntPtr hwnd in newRefList)
        {
          _refList.Add(hwnd);
        }
      }

      if (_vidList.ContainsKey(newCallID))
      {
        CommonLogger.Warn("PanelVideoConf, addVid: Vid Key error - " + newCallID);
        RemoveWin32WndProcHandler(_vidList[newCallID]);
        _vidList[newCallID] = VidDat;
        CreateWin32WndProcHandler(VidDat);
        return;
      }

      _vidList.Add(newCallID, VidDat);
      CreateWin32WndProcHandler(VidDat);
    }

    /// <summary>
    /// Добавление дополнительного видеопотока 
    /// </summary>
    /// <param name="newCallID">идентификатор видеопотока</param>
    /// <param name="newVid">хэндл видеопотока</param>
    /// <param name="newRefList">Список всех ВИДЕО-ХЭНДЛОВ для данной панели.</param>
    public void addPrev(string newCallID, IntPtr newVid, List<IntPtr> newRefList)
    {
      VideoViewData PrevDat = new VideoViewData(newCallID, false,  newVid);

      if (newRefList != null)
      {
        _refList.Clear();
        foreach (IntPtr hwnd in newRefList)
        {
          _refList.Add(hwnd);
        }
      }

      if (_prevList.ContainsKey(newCallID))
      {
        CommonLogger.Warn("PanelVideoConf, addPrev: Prev Key error - " + newCallID);
        RemoveWin32WndProcHandler(_prevList[newCallID]);
        _prevList[newCallID] = PrevDat;
        CreateWin32WndProcHandler(PrevDat);
        return;
      }

      _prevList.Add(newCallID, PrevDat);
      CreateWin32WndProcHandler(PrevDat);

    }

    /// <summary>
    /// Получение количества входящих видеопотоков
    /// </summary>
    /// <returns>Количество входящих видеопотоков</returns>
    public int getConfVidCount()
    {
      return (_vidList.Count);
    }

    /// <summary>
    /// Удаление видеопотока
    /// </summary>
    /// <param name="newCallID">идентификатор удаляемого видеопотока</param>
    /// <param name="newRefList">Список всех ВИДЕО-ХЭНДЛОВ для данной панели.</param>
    public bool removeVid(string newCallID, List<IntPtr> newRefList = null)
    {

      if (newRefList != null)
      {
        _refList.Clear();
        foreach (IntPtr hwnd in newRefList)
        {
          _refList.Add(hwnd);
        }
      }

      if (_vidList.ContainsKey(newCallID))
      {
        VideoViewData VidDat = getVidElement(newCallID);
        VideoViewData pe = _previewVideo;
        if (pe == VidDat)
        {
          _previewVideo = null;
        }
        RemoveWin32WndProcHandler(VidDat);
        _vidList.Remove(newCallID);
        return true;
      }
      return false;
    }

    /// <summary>
    /// Удаление видеопотока
    /// </summary>
    /// <param name="newCallID">идентификатор удаляемого видеопотока</param>
    /// <param name="newRefList">Список всех ВИДЕО-ХЭНДЛОВ для данной панели.</param>
    public void removePrev(string newCallID, List<IntPtr> newRefList = null)
    {
      if (newRefList != null)
      {
        _refList.Clear();
        foreach (IntPtr hwnd in newRefList)
        {
          _refList.Add(hwnd);
        }
      }
      if (_prevList.ContainsKey(newCallID))
      {
        RemoveWin32WndProcHandler(_prevList[newCallID]);
        _prevList.Remove(newCallID);
      }
    }


    /// <summary>
    /// Для каждого добавленного или удалённого видеопотока вызывается метод, который
    /// вычисляет размеры и координаты видеопотоков сообразуясь с текущим
    /// размером главного окна
    /// </summary>
    public void resizeVid()
    {
      List<VideoViewData> DATList = new List<VideoViewData>();
      List<IntPtr> DATHListForDuplicates = new List<IntPtr>();
      foreach (KeyValuePair<string, VideoViewData> pair in _vidList)
      {
        if (_refList.Contains(pair.Value.vid) && !DATHListForDuplicates.Contains(pair.Value.vid))
        {
          DATList.Add(pair.Value);
          DATHListForDuplicates.Add(pair.Value.vid);
        }
      }
      if (OwnsVideo)
      {
        foreach (KeyValuePair<string, VideoViewData> pair in _prevList)
        {
          if (_refList.Contains(pair.Value.vid) && !DATHListForDuplicates.Contains(pair.Value.vid))
          {
            DATList.Add(pair.Value);
            DATHListForDuplicates.Add(pair.Value.vid);
          }
        }
      }
      int count = DATList.Count;
      if (count == 0) return;

      int widthUn, heightUn;
      int mx, my;
      int n = 1;

      //Выведение в первую очередь выбранного окна
      if (_previewVideo != null)
      {
        int tempi = DATList.IndexOf(_previewVideo);
        if (tempi > 0)
        {
          DATList[tempi] = DATList[0];
          DATList[0] = _previewVideo;
          _previewVideo = DATList[0];
        }
      }

      //Определение количественного режима взаимодействия с входящими видео. Максимальная группировка - 9 потоков
      switch (count)
      {
        case 1:
          {
            _curLayoutType = VideoLayoutConfE.vleOverlay;
            n = 1;
            break;
          }
        case 2:
          {
            if (_prevList.Count > 0 && OwnsVideo)
            {
              _curLayoutType = VideoLayoutConfE.vleOverlay;
              n = 1;
              break;
            }
            else
            {
              _curLayoutType = VideoLayoutConfE.vleDivideTwo;
              n = 2;
              break;
            }
          }
        case int n_ when (n_ <= 4):
          {
            _curLayoutType = VideoLayoutConfE.vleDivideTwo;
            n = 2;
            break;
          }

        case int n_ when (n_ <= 6):
          {
            _curLayoutType = VideoLayoutConfE.vleDivideSmartThree;
            n = 3;
            break;
          }
        case int n_ when (n_ <= 9):
          {
            _curLayoutType = VideoLayoutConfE.vleDivideThree;
            n = 3;
            break;
          }
        default:
          {
            _curLayoutType = VideoLayoutConfE.vleDivideFour;
            n = 4;
            break;
          }
      }
      //Базовые размеры для дальнейшего перерасчёта
      PointF esmp = new PointF(640.0f, 480.0f);

      //Соотношение сторон клиентской области
      PointF wp = new PointF(base.ClientSize.Width, base.ClientSize.Height);
      bool wide = (wp.X / esmp.X > wp.Y / esmp.Y);

      //Вычисление масштабированных параметров в соответствии с соотношением сторон
      Point ClientSize = new Point();

      if (wide)
      {
        ClientSize.Y = base.ClientSize.Height;
        ClientSize.X = Math.Min((int)(wp.Y * esmp.X / esmp.Y), base.ClientSize.Width);
      }
      else
      {
        ClientSize.X = base.ClientSize.Width;
        ClientSize.Y = Math.Min((int)(wp.X * esmp.Y / esmp.X), base.ClientSize.Height);
      }
      
      switch(_curLayoutType)
      {
        case VideoLayoutConfE.vleOverlay:
          //Прямоугольник их двух элементов
          my = ClientSize.X;
          widthUn = (int)(ClientSize.X * 0.33);
          mx = ClientSize.Y;
          heightUn = (int)(ClientSize.Y * 0.33);
          break;
        case VideoLayoutConfE.vleDivideTwo:
          my = ClientSize.X / 2;
          widthUn = (ClientSize.X - my);
          mx = ClientSize.Y / 2;
          heightUn = (ClientSize.Y - mx);
          break;
        case VideoLayoutConfE.vleDivideThree:
        case VideoLayoutConfE.vleDivideSmartThree:
          my = ClientSize.X / 3;
          widthUn = (ClientSize.X - 2 * my);
          mx = ClientSize.Y / 3;
          heightUn = (ClientSize.Y - 2 * mx);
          break;
        default:
          my = ClientSize.X / 4;
          widthUn = (ClientSize.X - 3 * my);

          mx = ClientSize.Y / 3;
          heightUn = (ClientSize.Y - 3 * mx);
          break;
      }
      const int BORDER_OFFSET = 1;
      //Derivative areas calculation

      if (_curLayoutType == VideoLayoutConfE.vleOverlay)
      {
        int iHorOffset = 0;
        int iVerOffset = 0;
        if (ClientRectangle.Width >= my + BORDER_OFFSET * 2) iHorOffset = (int)((ClientRectangle.Width - my) / 2.0);
        if (ClientRectangle.Height >= mx + BORDER_OFFSET * 2) iVerOffset = (int)((ClientRectangle.Height - mx) / 2.0);

        if (DATList[0].panelOwner != this)
        {
          SetParent(DATList[0].vid, this.Handle);
          DATList[0].panelOwner = this;
        }

        if (DATList.Count > 1)
        {
          if (DATList[1].panelOwner != this)
          {
            SetParent(DATList[1].vid, this.Handle);
            DATList[1].panelOwner = this;
          }
        }    
        IntPtr hdwp = BeginDeferWindowPos(count);

        hdwp = DeferWindowPos(hdwp, DATList[0].vid, (IntPtr)0, iHorOffset, iVerOffset, my, mx,
          (SetWindowPosFlags.SWP_NOACTIVATE | SetWindowPosFlags.SWP_SHOWWINDOW | SetWindowPosFlags.SWP_NOCOPYBITS));

        if (DATList.Count > 1)
        {
          hdwp = DeferWindowPos(hdwp, DATList[1].vid, (IntPtr)0, iHorOffset, iVerOffset + mx - heightUn, widthUn, heightUn,
          (SetWindowPosFlags.SWP_NOACTIVATE | SetWindowPosFlags.SWP_SHOWWINDOW | SetWindowPosFlags.SWP_NOCOPYBITS));
        }

        //Give the complete batch handle for owning new positions
        EndDeferWindowPos(hdwp);

        return;
      }

      for (int i = 0; i < count; i++)
      {
        if ((DATList[i].panelOwner == null) || ((DATList[i].panelOwner as Control) != this))
        {
          DATList[i].panelOwner = this;
          SetParent(DATList[i].vid, this.Handle);
        }
      }

      IntPtr hd = BeginDeferWindowPos(count);

      int startX = 0;
      int startY = 0;
      if (ClientRectangle.Width >= ((my * (n - 1) + widthUn) + BORDER_OFFSET * 2)) startX = (int)((ClientRectangle.Width - (my * (n - 1) + widthUn)) / 2.0);
      if (ClientRectangle.Height >= ((mx * (n - 1) + heightUn) + BORDER_OFFSET * 2)) startY = (int)((ClientRectangle.Height - (mx * (n - 1) + heightUn)) / 2.0);

      int sy = 0;
      int sx = 0;
      if (_curLayoutType == VideoLayoutConfE.vleDivideSmartThree)
      {
        hd = DeferWindowPos(hd, DATList[0].vid, (IntPtr)0, startX, startY + mx, my * 2, mx * 2,
          (SetWindowPosFlags.SWP_NOACTIVATE | SetWindowPosFlags.SWP_SHOWWINDOW | SetWindowPosFlags.SWP_NOCOPYBITS));
      }

      int inn = _curLayoutType == VideoLayoutConfE.vleDivideSmartThree ? 1 : 0;
      for (int i = inn; i < count; i++)
      {
        int x, y;
        int wdwdd, tyty;

        x = startX + sx * my;
        y = startY + sy * mx;
        wdwdd = mx;
        tyty = my;

        if (DATList[i].panelOwner != this)
        {
          SetParent(DATList[i].vid, this.Handle);
          DATList[i].panelOwner = this;
        }

        hd = DeferWindowPos(hd, DATList[i].vid, (IntPtr)0, x, y, tyty, wdwdd,
          (SetWindowPosFlags.SWP_NOACTIVATE | SetWindowPosFlags.SWP_SHOWWINDOW | SetWindowPosFlags.SWP_NOCOPYBITS));
        sx++;

        if (sx == n)
        {
          if (_curLayoutType == VideoLayoutConfE.vleDivideSmartThree)
          {
            sy++;
            sx = 2;
          }
          else
          {
            sy++;
            sx = 0;
          }
        }
      }

      EndDeferWindowPos(hd);
    }

    /// <summary>
    /// Очистка списков видеопотоков и дескрипторов видеовиджетов.
    /// </summary>
    public void Clear()
    {
      foreach(KeyValuePair<string, VideoViewData> pair in _vidList)
      {
        RemoveWin32WndProcHandler(pair.Value);
      }
      _vidList.Clear();

      foreach (KeyValuePair<string, VideoViewData> pair in _prevList)
      {
        RemoveWin32WndProcHandler(pair.Value);
      }
      _prevList.Clear();

      _refList.Clear();
      _previewVideo = null;
    }

    public void performViewsUpdate()
    {
      List<IntPtr> WinList = AppCenter.Instance.GetVidWinList();
      this._refList.Clear();
      foreach (IntPtr item in WinList) this._refList.Add(item);
      if (OwnsVideo)
      {
        List<string> removeList = new List<string>();
        foreach (KeyValuePair<string, VideoViewData> pair in _prevList)
        {
          if (!WinList.Contains(pair.Value.vid)) { removeList.Add(pair.Key); }
        }
        foreach (string key in removeList)
        {
          _prevList.Remove(key);
        }
        //Resume Camera in case of phone flickering
        if ((_prevList.Count == 0) && (WinList.Count > 0) && AppCenter.Instance.HaveActiveCalls())
        {
          CommonLogger.Debug("PanelVideoConf, performViewsUpdate: StartLocalCameraPreview calling");
          AppCenter.Instance.StartLocalCameraPreview();
        }
      }
    }
    #region Properties

    public bool OwnsVideo = true;

    private bool _allowPanelDrag = false;
    private bool bWindowPosChanging = false;
    private Point infopnl_mdown_pos;
    private Point info_mdown_dot_downForm;

    public bool AllowPanelDrag
    {
      get { return _allowPanelDrag; }
      set { _allowPanelDrag = value; } 
    }
    private void PanelVideoMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (!_allowPanelDrag) return;
      infopnl_mdown_pos = new Point(this.Left, this.Top);
      info_mdown_dot_downForm = this.PointToScreen(new Point(e.X, e.Y));
      bWindowPosChanging = true;
    }
    //Moving the panel
    private void PanelVideoMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (bWindowPosChanging)
      {
        Point image_mdown_dot_movingForm = this.PointToScreen(new Point(e.X, e.Y));
        this.Location = new Point(infopnl_mdown_pos.X + (image_mdown_dot_movingForm.X - info_mdown_dot_downForm.X), infopnl_mdown_pos.Y + (image_mdown_dot_movingForm.Y - info_mdown_dot_downForm.Y));
      }
    }
    private void PanelVideoMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      bWindowPosChanging = false;
    }
    #endregion
  }
}

/*
 * Hosts one ad previewer per AdPreviewStyle under a strip of link captions, and shows only the
 * previewer for the current style. The constructor builds the captions, attaches a
 * PreviewingAdInfo that holds the ad text, then creates every previewer through GetPreviewer,
 * which seeds each one with the current ad values. Clicking or hovering a caption sets
 * PreviewStyle, which swaps which previewer is visible and which caption is red. Each
 * PreviewingAdInfo setter calls back into this control, which copies the new value into every
 * cached previewer before raising the matching change event. When a caption resizes, the strip
 * height is recomputed and the previewers move below it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace VeldaBex.Concert.Phoenix.SEMObjectEditingApp.Controls {
  /// <summary>
  /// Represents a control to preview ads.
  /// </summary>
  [ToolboxBitmap(typeof(PrintPreviewControl))]
  public class AdPreviewControl : UserControl {
    /// <summary>
    /// A LinkLabel that also implements IButtonControl and carries the AdPreviewStyle it selects;
    /// the constructor's default of SponsoredAd is why the designer never sets PreviewStyle on
    /// lnkSponsoredAd.
    /// </summary>
    private class AdPreviewStyleLinkButton : LinkLabel, IButtonControl {
      private AdPreviewStyle previewStyle;
      private DialogResult dialogResult;
      public AdPreviewStyleLinkButton() {
        dialogResult = DialogResult.None;
        previewStyle = AdPreviewStyle.SponsoredAd;
      }
      /// <summary>
      /// Indicates the related style.
      /// </summary>
      [Category("Data")]
      [Description("Indicates the related style.")]
      [DefaultValue(typeof(AdPreviewStyle), "SponsoredAd")]
      public AdPreviewStyle PreviewStyle {
        get {
          return previewStyle;
        }
        set {
          // Only defined enum values are accepted and any other value throws
          // InvalidEnumArgumentException; assigning the value already held raises no event.
          if (Enum.IsDefined(typeof(AdPreviewStyle), value)) {
            if (previewStyle != value) {
              previewStyle = value;
              OnPreviewStyleChanged(EventArgs.Empty);
            }
          } else {
            throw new InvalidEnumArgumentException("PreviewStyle", (int)value, typeof(AdPreviewStyle));
          }
        }
      }
      /// <summary>
      /// Static key that identifies this event in each instance's inherited Events handler list.
      /// </summary>
      private static readonly object EventPreviewStyleChanged = new object();
      /// <summary>
      /// Event raised when the PreviewStyle property changed.
      /// </summary>
      [Category("Property Changed")]
      [Description("Event raised when the PreviewStyle property changed.")]
      public event EventHandler PreviewStyleChanged {
        add {
          Events.AddHandler(EventPreviewStyleChanged, value);
        }
        remove {
          Events.RemoveHandler(EventPreviewStyleChanged, value);
        }
      }
      protected virtual void OnPreviewStyleChanged(EventArgs e) {
        // The combined delegate stored under the key, or null when nothing has subscribed.
        EventHandler handler = Events[EventPreviewStyleChanged] as EventHandler;
        if (handler != null) {
          handler(this, e);
        }
      }
      public DialogResult DialogResult {
        get;
        set;
      }
      public void NotifyDefault(bool isDefault) {
      }
      public void PerformClick() {
        // A null link still raises LinkClicked, so handlers such as LinkButton_LinkClicked must
        // not read e.Link; this is the path MouseHover uses to select a style.
        OnLinkClicked(new LinkLabelLinkClickedEventArgs(null));
      }
    }
    /// <summary>
    /// The style whose previewer is visible and whose caption is drawn in SelectedStyleColor.
    /// </summary>
    private AdPreviewStyle previewStyle;
    /// <summary>
    /// Cache of previewers by style, filled only by GetPreviewer; each entry is also in Controls
    /// and Components.
    /// </summary>
    private Dictionary<AdPreviewStyle, PhoenixAdPreviewerBase> previewers = new Dictionary<AdPreviewStyle, PhoenixAdPreviewerBase>();
    /// <summary>
    /// Maps a style to its caption; the PreviewStyle setter indexes it directly, so any style that
    /// is selected needs an entry here or a KeyNotFoundException is thrown.
    /// </summary>
    private Dictionary<AdPreviewStyle, LinkLabel> captions = new Dictionary<AdPreviewStyle, LinkLabel>();
    /// <summary>
    /// Initializes a new instance of AdPreviewControl.
    /// </summary>
    public AdPreviewControl() {
      this.InitializeComponent();
      // This must run before the previewer loop because GetPreviewer reads PreviewingAd;
      // CreateProxy stores the new object in PreviewingAd itself, so its return value is not
      // needed.
      PreviewingAdInfo.CreateProxy(this);
      this.captions.Add(AdPreviewStyle.SponsoredAd, this.lnkSponsoredAd);
      this.captions.Add(AdPreviewStyle.SponsoredLink, this.lnkSponsoredLink);
      this.captions.Add(AdPreviewStyle.SponsoredOnRight, this.lnkSponsoredOnRight);
      this.captions.Add(AdPreviewStyle.SponsoredMAd, this.lnkSponsoredMAd);
      // Every previewer is created up front, hidden and filled with the empty strings
      // PreviewingAdInfo starts with, so later style switches only toggle visibility.
      foreach (AdPreviewStyle style in Enum.GetValues(typeof(AdPreviewStyle))) {
        this.GetPreviewer(style);
      }
      // Selection starts on SponsoredAd, matching the red LinkColor the designer gives
      // lnkSponsoredAd, so no caption needs recoloring here.
      this.previewStyle = AdPreviewStyle.SponsoredAd;
      this.GetPreviewer(this.previewStyle).Visible = true;
    }
    /// <summary>
    /// Indicates the height of the caption strip.
    /// </summary>
    private int CaptionHeight {
      // This is 0 until LinkButton_Resize first sets it; previewers take their Y position from it
      // when they are created and again in ResetPreviewersPosition.
      get;
      set;
    }
    IContainer Components {
      // The container is created on first use so GetPreviewer can register previewers in it, and
      // Dispose then disposes them through it.
      get {
        if (this.components == null) {
          this.components = new Container();
        }
        return this.components;
      }
    }
    /// <summary>
    /// With ExpandableObjectConverter, PreviewingAd expands into its fields in a property grid, and
    /// the Content serialization setting on that property lets the designer save those fields.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PreviewingAdInfo {
      /// <summary>
      /// This is the only way to create the object: a null owner throws ArgumentNullException and
      /// an owner that already has one throws InvalidProgramException, so a control gets at most
      /// one, stored in its PreviewingAd.
      /// </summary>
      public static PreviewingAdInfo CreateProxy(AdPreviewControl owner) {
        if (owner == null) {
          throw new ArgumentNullException("owner");
        } else if (owner.PreviewingAd != null) {
          throw new InvalidProgramException();
        }
        owner.PreviewingAd = new PreviewingAdInfo(owner);
        return owner.PreviewingAd;
      }
      private PreviewingAdInfo(AdPreviewControl owner) {
        this.PreviewControl = owner;
        // Every field starts as an empty string, and the setters keep them non-null from then on.
        this.title = String.Empty;
        this.description1 = String.Empty;
        this.description2 = String.Empty;
        this.showUrl = String.Empty;
        this.linkUrl = String.Empty;
        this.mShowUrl = string.Empty;
        this.mLinkUrl = string.Empty;
      }
      [Browsable(false)]
      public AdPreviewControl PreviewControl {
        get;
        private set;
      }
      private string title;
      /// <summary>
      /// Indicates the title of the previewing ad.
      /// </summary>
      [Category("Appearance")]
      [Description("Indicates the title of the previewing ad.")]
      [DefaultValue("")]
      public string Title {
        get {
          return this.title;
        }
        set {
          // Null is stored as an empty string, so setting null when the title is already empty
          // compares equal and nothing happens. A real change notifies the owner, which pushes the
          // title to every previewer and then raises PreviewingAdTitleChanged.
          String newValue = value == null ? String.Empty : value;
          if (this.title != newValue) {
            this.title = newValue;
            this.PreviewControl.OnPreviewingAdTitleChanged(EventArgs.Empty);
          }
        }
      }
      private string description1;
      /// <summary>
      /// Indicates the description 1 of the previewing ad.
      /// </summary>
      [Category("Appearance")]
      [Description("Indicates the description 1 of the previewing ad.")]
      [DefaultValue("")]
      public string Description1 {
        get {
          return this.description1;
        }
        set {
          // This follows the same rule as Title, null becoming empty and only a real change
          // notifying, here through OnPreviewingAdDescription1Changed.
          String newValue = value == null ? String.Empty : value;
          if (this.description1 != newValue) {
            this.description1 = newValue;
            this.PreviewControl.OnPreviewingAdDescription1Changed(EventArgs.Empty);
          }
        }
      }
      private string description2;
      /// <summary>
      /// Indicates the description 2 of the previewing ad.
      /// </summary>
      [Category("Appearance")]
      [Description("Indicates the description 2 of the previewing ad.")]
      [DefaultValue("")]
      public string Description2 {
        get {
          return this.description2;
        }
        set {
          // Same null-to-empty, change-only rule, notifying through
          // OnPreviewingAdDescription2Changed.
          String newValue = value == null ? String.Empty : value;
          if (this.description2 != newValue) {
            this.description2 = newValue;
            this.PreviewControl.OnPreviewingAdDescription2Changed(EventArgs.Empty);
          }
        }
      }
      private string showUrl;
      /// <summary>
      /// Indicates the url to display.
      /// </summary>
      [Category("Appearance")]
      [Description("Indicates the url to display.")]
      [DefaultValue("")]
      public string ShowUrl {
        get {
          return this.showUrl;
        }
        set {
          // Same rule, notifying through OnPreviewingAdShowUrlChanged.
          String newValue = value == null ? String.Empty : value;
          if (this.showUrl != newValue) {
            this.showUrl = newValue;
            this.PreviewControl.OnPreviewingAdShowUrlChanged(EventArgs.Empty);
          }
        }
      }
	  private string mShowUrl;
      /// <summary>
      /// Indicates the url to display.
      /// </summary>
      [Category("Appearance")]
      [Description("Indicates the url to display.")]
      [DefaultValue("")]
	  public string MShowUrl {
		get {
			return mShowUrl;
		}
		set {
			// Same rule, notifying through OnPreviewingAdMShowUrlChanged, which updates the
			// MShowUrl of every previewer.
			String newValue = value == null ? String.Empty : value;
			if (this.mShowUrl != newValue) {
				this.mShowUrl = newValue;
				this.PreviewControl.OnPreviewingAdMShowUrlChanged(EventArgs.Empty);
			}
		}
	  }
      private string linkUrl;
      /// <summary>
      /// Indicates the url to visit when clicked.
      /// </summary>
      [Category("Appearance")]
      [Description("Indicates the url to visit when clicked.")]
      [DefaultValue("")]
      public string LinkUrl {
        get {
          return this.linkUrl;
        }
        set {
          // Same rule, notifying through OnPreviewingAdLinkUrlChanged.
          String newValue = value == null ? String.Empty : value;
          if (this.linkUrl != newValue) {
            this.linkUrl = newValue;
            this.PreviewControl.OnPreviewingAdLinkUrlChanged(EventArgs.Empty);
          }
        }
      }
	  private string mLinkUrl;
      /// <summary>
      /// Indicates the url to visit when clicked.
      /// </summary>
      [Category("Appearance")]
      [Description("Indicates the url to visit when clicked.")]
      [DefaultValue("")]
	  public string MLinkUrl {
		get {
			return mLinkUrl;
		}
		set {
			// Same rule, notifying through OnPreviewingAdMLinkUrlChanged.
			String newValue = value == null ? String.Empty : value;
			if (this.mLinkUrl != newValue) {
				this.mLinkUrl = newValue;
				this.PreviewControl.OnPreviewingAdMLinkUrlChanged(EventArgs.Empty);
			}
		}
	  }
    }
    IContainer components;
    private AdPreviewControl.AdPreviewStyleLinkButton lnkSponsoredOnRight;
    private AdPreviewControl.AdPreviewStyleLinkButton lnkSponsoredLink;
    private AdPreviewControl.AdPreviewStyleLinkButton lnkSponsoredAd;
    private AdPreviewControl.AdPreviewStyleLinkButton lnkSponsoredMAd;
    /// <summary>
    /// Indicates the previewing ad information.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Category("Appearance")]
    [Description("Indicates the information of the previewing ad.")]
    public PreviewingAdInfo PreviewingAd {
      get;
      private set;
    }
    /// <summary>
    /// Indicates the visual style of the preview control.
    /// </summary>
    [Category("Appearance")]
    [Description("Indicates the visual style of the preview control.")]
    [DefaultValue(typeof(AdPreviewStyle), "SponsoredAd")]
    public AdPreviewStyle PreviewStyle {
      get {
        return this.previewStyle;
      }
      set {
        // The steps run in order. The old previewer is hidden and its caption set to
        // UnselectedStyleColor while previewStyle still holds the old key; then the new caption
        // turns red and its previewer is shown, so only one previewer is visible when
        // PreviewStyleChanged fires. For example, going from SponsoredAd to SponsoredLink turns
        // lnkSponsoredAd blue and lnkSponsoredLink red.
        if (Enum.IsDefined(typeof(AdPreviewStyle), value)) {
          if (this.previewStyle != value) {
            this.GetPreviewer(this.previewStyle).Visible = false;
            this.captions[this.previewStyle].LinkColor = UnselectedStyleColor;
            this.previewStyle = value;
            this.captions[this.previewStyle].LinkColor = SelectedStyleColor;
            this.GetPreviewer(this.previewStyle).Visible = true;
            this.OnPreviewStyleChanged(EventArgs.Empty);
          }
        } else {
          // An undefined value throws and leaves the visible previewer and the caption colors
          // unchanged.
          throw new InvalidEnumArgumentException("PreviewStyle", (int)value, typeof(AdPreviewStyle));
        }
      }
    }
    private static readonly object EventPreviewStyleChanged = new object();
    /// <summary>
    /// Event raised when the PreviewStyle property is changed.
    /// </summary>
    [Category("Property Changed")]
    [Description("Event raised when the PreviewStyle property is changed.")]
    public event EventHandler PreviewStyleChanged {
      add {
        Events.AddHandler(EventPreviewStyleChanged, value);
      }
      remove {
        Events.RemoveHandler(EventPreviewStyleChanged, value);
      }
    }
    protected virtual void OnPreviewStyleChanged(EventArgs e) {
      EventHandler handler = Events[EventPreviewStyleChanged] as EventHandler;
      if (handler != null) {
        handler(this, e);
      }
    }
    /// <summary>
    /// Gets the ad previewer of specified style.
    /// </summary>
    /// <param name="style">Ad preview style</param>
    /// <returns></returns>
    protected PhoenixAdPreviewerBase GetPreviewer(AdPreviewStyle style) {
      // The first call for a style builds the previewer through AdPreviewerFactory and caches it;
      // later calls for the same style return that same instance without copying the ad values
      // again.
      if (Enum.IsDefined(typeof(AdPreviewStyle), style)) {
        PhoenixAdPreviewerBase result;
        if (!this.previewers.TryGetValue(style, out result)) {
          result = AdPreviewerFactory.CreatePreviewer(style);
          // The previewer is placed directly under the caption strip, using CaptionHeight as it is
          // at creation time.
          result.Location = new Point(0, this.CaptionHeight);
          // New previewers start hidden; only the constructor and the PreviewStyle setter make one
          // visible.
          result.Visible = false;
          result.Title = this.PreviewingAd.Title;
          result.Description1 = this.PreviewingAd.Description1;
          result.Description2 = this.PreviewingAd.Description2;
          result.ShowUrl = this.PreviewingAd.ShowUrl;
          result.LinkUrl = this.PreviewingAd.LinkUrl;
		  result.MShowUrl = this.PreviewingAd.MShowUrl;
          result.MLinkUrl = this.PreviewingAd.MLinkUrl;
          // RefreshView is called after all seven values are copied, so the first display shows
          // the whole current ad.
          result.RefreshView();
          // Registering the previewer in Components ties its disposal to this control's Dispose,
          // while Controls makes it a visible child.
          this.Components.Add(result);
          this.Controls.Add(result);
          this.previewers.Add(style, result);
        }
        return result;
      } else {
        // Undefined styles throw instead of being created or cached.
        throw new InvalidEnumArgumentException("style", (int)style, typeof(AdPreviewStyle));
      }
    }
    private void LinkButton_Resize(object sender, EventArgs e) {
      // The strip is two pixels taller than the tallest of the first three captions; with the
      // designer height of 14 for each, it becomes 16.
      this.CaptionHeight = Math.Max(Math.Max(this.lnkSponsoredAd.Height, this.lnkSponsoredLink.Height), this.lnkSponsoredOnRight.Height) + 2;
      // Point(int) puts X in the low 16 bits and Y in the high 16 bits, so a small value gives Y 0
      // and X the previous caption's right edge plus 10. A right edge of 43 places
      // lnkSponsoredLink at X 53.
      this.lnkSponsoredLink.Location = new Point(this.lnkSponsoredAd.Right + 10);
      this.lnkSponsoredOnRight.Location = new Point(this.lnkSponsoredLink.Right + 10);


      // The previewers move to the new strip height, and only the strip area is repainted.
      this.ResetPreviewersPosition();
      Rectangle invalidatingRect = ClientRectangle;
      invalidatingRect.Height = this.CaptionHeight;
      this.Invalidate(invalidatingRect);
    }
    /// <summary>
    /// These colors mark the selected and unselected captions and match the Red and Blue the
    /// designer assigns.
    /// </summary>
    private static readonly Color SelectedStyleColor = Color.Red;
    private static readonly Color UnselectedStyleColor = Color.Blue;
    /// <summary>
    /// Hovering over a caption selects its style by simulating a click, which then runs
    /// LinkButton_LinkClicked.
    /// </summary>
    private void LinkButton_MouseHover(object sender, EventArgs e) {
      AdPreviewStyleLinkButton senderButton = sender as AdPreviewStyleLinkButton;
      if (senderButton != null) {
        senderButton.PerformClick();
      }
    }
    private void LinkButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
      AdPreviewStyleLinkButton senderButton = sender as AdPreviewStyleLinkButton;
      if (senderButton != null) {
        // The change goes through the PreviewStyle setter, so choosing the caption that is already
        // selected does nothing.
        this.PreviewStyle = senderButton.PreviewStyle;
      }
    }
    void ResetPreviewersPosition() {
      foreach (AdPreviewStyle style in this.previewers.Keys) {
        // Only Location is changed inside the loop, so enumerating the cache's keys is not
        // disturbed.
        this.previewers[style].Location = new Point(0, this.CaptionHeight);
      }
    }
    /// <summary>
    /// Static key for PreviewingAdTitleChanged in the Events handler list.
    /// </summary>
    private static readonly object EventPreviewingAdTitleChanged = new object();
    /// <summary>
    /// Event raised when PreviewingAd.Title is changed.
    /// </summary>
    [Category("Property Changed")]
    [Description("Event raised when PreviewingAd.Title is changed.")]
    public event EventHandler PreviewingAdTitleChanged {
      add {
        Events.AddHandler(EventPreviewingAdTitleChanged, value);
      }
      remove {
        Events.RemoveHandler(EventPreviewingAdTitleChanged, value);
      }
    }
    protected virtual void OnPreviewingAdTitleChanged(EventArgs e) {
      // Every cached previewer gets the new title before the event is raised, so handlers run
      // after all previews hold it.
      foreach (PhoenixAdPreviewerBase previewer in this.previewers.Values) {
        previewer.Title = this.PreviewingAd.Title;
      }
      EventHandler handler = Events[EventPreviewingAdTitleChanged] as EventHandler;
      if (handler != null) {
        handler(this, e);
      }
    }
    private static readonly object EventPreviewingAdDescription1Changed = new object();
    /// <summary>
    /// Event raised when Properties.Description1 is changed.
    /// </summary>
    [Category("Property Changed")]
    [Description("Event raised when Properties.Description1 is changed.")]
    public event EventHandler PreviewingAdDescription1Changed {
      add {
        Events.AddHandler(EventPreviewingAdDescription1Changed, value);
      }
      remove {
        Events.RemoveHandler(EventPreviewingAdDescription1Changed, value);
      }
    }
    protected virtual void OnPreviewingAdDescription1Changed(EventArgs e) {
      // The same order as the title, with Description1 pushed to every previewer and then the
      // event raised.
      foreach (PhoenixAdPreviewerBase previewer in this.previewers.Values) {
        previewer.Description1 = this.PreviewingAd.Description1;
      }
      EventHandler handler = Events[EventPreviewingAdDescription1Changed] as EventHandler;
      if (handler != null) {
        handler(this, e);
      }
    }
    private static readonly object EventPreviewingAdDescription2Changed = new object();
    /// <summary>
    /// Event raised when Properties.Description2 is changed.
    /// </summary>
    [Category("Property Changed")]
    [Description("Event raised when Properties.Title is changed.")]
    public event EventHandler PreviewingAdDescription2Changed {
      add {
        Events.AddHandler(EventPreviewingAdDescription2Changed, value);
      }
      remove {
        Events.RemoveHandler(EventPreviewingAdDescription2Changed, value);
      }
    }
    protected virtual void OnPreviewingAdDescription2Changed(EventArgs e) {
      // The same order, here for Description2.
      foreach (PhoenixAdPreviewerBase previewer in this.previewers.Values) {
        previewer.Description2 = this.PreviewingAd.Description2;
      }
      EventHandler handler = Events[EventPreviewingAdDescription2Changed] as EventHandler;
      if (handler != null) {
        handler(this, e);
      }
    }
    private static readonly object EventPreviewingAdShowUrlChanged = new object();
    /// <summary>
    /// Event raised when Properties.ShowUrl is changed.
    /// </summary>
    [Category("Property Changed")]
    [Description("Event raised when Properties.ShowUrl is changed.")]
    public event EventHandler PreviewingAdShowUrlChanged {
      add {
        Events.AddHandler(EventPreviewingAdShowUrlChanged, value);
      }
      remove {
        Events.RemoveHandler(EventPreviewingAdShowUrlChanged, value);
      }
    }
    protected virtual void OnPreviewingAdShowUrlChanged(EventArgs e) {
      // The same order, here for ShowUrl.
      foreach (PhoenixAdPreviewerBase previewer in this.previewers.Values) {
        previewer.ShowUrl = this.PreviewingAd.ShowUrl;
      }
      EventHandler handler = Events[EventPreviewingAdShowUrlChanged] as EventHandler;
      if (handler != null) {
        handler(this, e);
      }
    }
    private static readonly object EventPreviewingAdLinkUrlChanged = new object();
    /// <summary>
    /// Event raised when Properties.LinkUrl is changed.
    /// </summary>
    [Category("Property Changed")]
    [Description("Event raised when Properties.LinkUrl is changed.")]
    public event EventHandler PreviewingAdLinkUrlChanged {
      add {
        Events.AddHandler(EventPreviewingAdLinkUrlChanged, value);
      }
      remove {
        Events.RemoveHandler(EventPreviewingAdLinkUrlChanged, value);
      }
    }
    protected virtual void OnPreviewingAdLinkUrlChanged(EventArgs e) {
      // The same order, here for LinkUrl.
      foreach (PhoenixAdPreviewerBase previewer in this.previewers.Values) {
        previewer.LinkUrl = this.PreviewingAd.LinkUrl;
      }
      EventHandler handler = Events[EventPreviewingAdLinkUrlChanged] as EventHandler;
      if (handler != null) {
        handler(this, e);
      }
    }

    /// <summary>
    /// Static key under which PreviewingAdMShowUrlChanged handlers are stored;
    /// OnPreviewingAdMShowUrlChanged reads it.
    /// </summary>
    private static readonly object EventPreviewingMAdShowUrlChanged = new object();
    /// <summary>
    /// Event raised when Properties.MShowUrl is changed.
    /// </summary>
    [Category("Property Changed")]
    [Description("Event raised when Properties.MShowUrl is changed.")]
    public event EventHandler PreviewingAdMShowUrlChanged {
      add {
        Events.AddHandler(EventPreviewingMAdShowUrlChanged, value);
      }
      remove {
        Events.RemoveHandler(EventPreviewingMAdShowUrlChanged, value);
      }
    }
    /// <summary>
    /// Static key under which PreviewingAdMLinkUrlChanged handlers are stored;
    /// OnPreviewingAdMLinkUrlChanged reads it.
    /// </summary>
    private static readonly object EventPreviewingMAdLinkUrlChanged = new object();
    /// <summary>
    /// Event raised when Properties.MLinkUrl is changed.
    /// </summary>
    [Category("Property Changed")]
    [Description("Event raised when Properties.MLinkUrl is changed.")]
    public event EventHandler PreviewingAdMLinkUrlChanged {
      add {
        Events.AddHandler(EventPreviewingMAdLinkUrlChanged, value);
      }
      remove {
        Events.RemoveHandler(EventPreviewingMAdLinkUrlChanged, value);
      }
    }
    protected virtual void OnPreviewingAdMLinkUrlChanged(EventArgs e) {
		// The MLinkUrl from PreviewingAd goes to every cached previewer before handlers are
		// invoked.
		foreach (PhoenixAdPreviewerBase previewer in this.previewers.Values) {
			previewer.MLinkUrl = this.PreviewingAd.MLinkUrl;
		}
		EventHandler handler = Events[EventPreviewingMAdLinkUrlChanged] as EventHandler;
		if (handler != null) {
			handler(this, e);
		}
	}
    protected virtual void OnPreviewingAdMShowUrlChanged(EventArgs e) {
		// The MShowUrl from PreviewingAd goes to every cached previewer before handlers are
		// invoked.
		foreach (PhoenixAdPreviewerBase previewer in this.previewers.Values) {
			previewer.MShowUrl = this.PreviewingAd.MShowUrl;
		}
		EventHandler handler = Events[EventPreviewingMAdShowUrlChanged] as EventHandler;
		if (handler != null) {
			handler(this, e);
		}
	}

    protected override void Dispose(bool disposing) {
      // Disposing the container also disposes every previewer that GetPreviewer registered in it.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #region Component Designer generated code

    /// <summary>
    /// Builds the four caption buttons at fixed positions, with lnkSponsoredAd red and the others
    /// blue, each tied to its style and wired to the same LinkClicked, MouseHover and Resize
    /// handlers. The captions are added to Controls here, and layout is suspended until all
    /// properties are set.
    /// </summary>
    private void InitializeComponent() {
      this.lnkSponsoredMAd = new AdPreviewControl.AdPreviewStyleLinkButton();
      this.lnkSponsoredOnRight = new AdPreviewControl.AdPreviewStyleLinkButton();
      this.lnkSponsoredLink = new AdPreviewControl.AdPreviewStyleLinkButton();
      this.lnkSponsoredAd = new AdPreviewControl.AdPreviewStyleLinkButton();
      this.SuspendLayout();
      // 
      // lnkSponsoredMAd
      // 
      this.lnkSponsoredMAd.AutoSize = true;
      this.lnkSponsoredMAd.BackColor = System.Drawing.Color.Transparent;
      this.lnkSponsoredMAd.DialogResult = System.Windows.Forms.DialogResult.None;
      this.lnkSponsoredMAd.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.lnkSponsoredMAd.LinkColor = System.Drawing.Color.Blue;
      this.lnkSponsoredMAd.Location = new System.Drawing.Point(210, 0);
      this.lnkSponsoredMAd.Margin = new System.Windows.Forms.Padding(0);
      this.lnkSponsoredMAd.Name = "lnkSponsoredMAd";
      this.lnkSponsoredMAd.PreviewStyle = AdPreviewStyle.SponsoredMAd;
      this.lnkSponsoredMAd.Size = new System.Drawing.Size(67, 14);
      this.lnkSponsoredMAd.TabIndex = 6;
      this.lnkSponsoredMAd.TabStop = true;
      this.lnkSponsoredMAd.Text = "移动推广位";
      this.lnkSponsoredMAd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkButton_LinkClicked);
      this.lnkSponsoredMAd.MouseHover += new System.EventHandler(this.LinkButton_MouseHover);
      this.lnkSponsoredMAd.Resize += new System.EventHandler(this.LinkButton_Resize);
      // 
      // lnkSponsoredOnRight
      // 
      this.lnkSponsoredOnRight.AutoSize = true;
      this.lnkSponsoredOnRight.BackColor = System.Drawing.Color.Transparent;
      this.lnkSponsoredOnRight.DialogResult = System.Windows.Forms.DialogResult.None;
      this.lnkSponsoredOnRight.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.lnkSponsoredOnRight.LinkColor = System.Drawing.Color.Blue;
      this.lnkSponsoredOnRight.Location = new System.Drawing.Point(130, 0);
      this.lnkSponsoredOnRight.Margin = new System.Windows.Forms.Padding(0);
      this.lnkSponsoredOnRight.Name = "lnkSponsoredOnRight";
      this.lnkSponsoredOnRight.PreviewStyle = AdPreviewStyle.SponsoredOnRight;
      this.lnkSponsoredOnRight.Size = new System.Drawing.Size(67, 14);
      this.lnkSponsoredOnRight.TabIndex = 5;
      this.lnkSponsoredOnRight.TabStop = true;
      this.lnkSponsoredOnRight.Text = "右侧推广位";
      this.lnkSponsoredOnRight.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkButton_LinkClicked);
      this.lnkSponsoredOnRight.MouseHover += new System.EventHandler(this.LinkButton_MouseHover);
      this.lnkSponsoredOnRight.Resize += new System.EventHandler(this.LinkButton_Resize);
      // 
      // lnkSponsoredLink
      // 
      this.lnkSponsoredLink.AutoSize = true;
      this.lnkSponsoredLink.BackColor = System.Drawing.Color.Transparent;
      this.lnkSponsoredLink.DialogResult = System.Windows.Forms.DialogResult.None;
      this.lnkSponsoredLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.lnkSponsoredLink.LinkColor = System.Drawing.Color.Blue;
      this.lnkSponsoredLink.Location = new System.Drawing.Point(53, 0);
      this.lnkSponsoredLink.Margin = new System.Windows.Forms.Padding(0);
      this.lnkSponsoredLink.Name = "lnkSponsoredLink";
      this.lnkSponsoredLink.PreviewStyle = AdPreviewStyle.SponsoredLink;
      this.lnkSponsoredLink.Size = new System.Drawing.Size(67, 14);
      this.lnkSponsoredLink.TabIndex = 4;
      this.lnkSponsoredLink.TabStop = true;
      this.lnkSponsoredLink.Text = "推广链接位";
      this.lnkSponsoredLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkButton_LinkClicked);
      this.lnkSponsoredLink.MouseHover += new System.EventHandler(this.LinkButton_MouseHover);
      this.lnkSponsoredLink.Resize += new System.EventHandler(this.LinkButton_Resize);
      // 
      // lnkSponsoredAd
      // 
      this.lnkSponsoredAd.AutoSize = true;
      this.lnkSponsoredAd.BackColor = System.Drawing.Color.Transparent;
      this.lnkSponsoredAd.DialogResult = System.Windows.Forms.DialogResult.None;
      this.lnkSponsoredAd.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
      this.lnkSponsoredAd.LinkColor = System.Drawing.Color.Red;
      this.lnkSponsoredAd.Location = new System.Drawing.Point(0, 0);
      this.lnkSponsoredAd.Margin = new System.Windows.Forms.Padding(0);
      this.lnkSponsoredAd.Name = "lnkSponsoredAd";
      this.lnkSponsoredAd.Size = new System.Drawing.Size(43, 14);
      this.lnkSponsoredAd.TabIndex = 3;
      this.lnkSponsoredAd.TabStop = true;
      this.lnkSponsoredAd.Text = "推广位";
      this.lnkSponsoredAd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkButton_LinkClicked);
      this.lnkSponsoredAd.MouseHover += new System.EventHandler(this.LinkButton_MouseHover);
      this.lnkSponsoredAd.Resize += new System.EventHandler(this.LinkButton_Resize);
      // 
      // AdPreviewControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

      this.Controls.Add(this.lnkSponsoredMAd);
      this.Controls.Add(this.lnkSponsoredOnRight);
      this.Controls.Add(this.lnkSponsoredLink);
      this.Controls.Add(this.lnkSponsoredAd);
      this.Font = new System.Drawing.Font("Tahoma", 9F);
      this.Margin = new System.Windows.Forms.Padding(2);
      this.Name = "AdPreviewControl";
      this.Size = new System.Drawing.Size(544, 200);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion
  }
}

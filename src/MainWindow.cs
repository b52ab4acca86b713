/*
 * Runs an OpenGL viewer for a generated tree. Main builds the window and GL context through
 * CreateGLWindow, then loops: it pumps Windows messages, draws with DrawGLScene and swaps buffers
 * until Escape or closing sets done. All shared state lives in static fields, so it survives when
 * F1 destroys and recreates the window to switch between windowed and fullscreen. The mouse
 * handlers change the camera fields that DrawGLScene reads. OptionsChanged applies settings sent
 * by the options dialog to the tree generator, the renderer or GL state. Screenshots are saved as
 * numbered TIFF files, and Write exports the scene through gl2ps.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using Tao.Platform.Windows;
using Tao.OpenGl;
using System.Resources; 
using System.Diagnostics; 

namespace PhylloTree 
{
  /// <summary>
  /// Only one window exists at a time: the static form field points to it and is replaced on each
  /// fullscreen toggle, while the static state below carries over.
  /// </summary>
  public sealed class MainWindow:Form 
  {
    /// <summary>
    /// Device context of the current window and the GL rendering context made from it; KillGLWindow
    /// releases both and resets them to zero.
    /// </summary>
    private static System.IntPtr hDC;
    private static System.IntPtr hRC;

    private static Form form = null;

    /// <summary>
    /// Key table indexed by KeyValue. KeyDown sets an entry and KeyUp clears it, and the main loop
    /// reads Escape and F1 from it.
    /// </summary>
    private static bool[] keys = new bool[256];
    /// <summary>
    /// The main loop renders only while this is true. Deactivating the window clears it, and
    /// activation and most option changes set it again.
    /// </summary>
    private static bool active = true;
    private static bool fullscreen = true;
    private static bool done = false;

    private static TreeRenderer treeRenderer = null;
    private static TreeGenerator treeGenerator = null;

    /// <summary>
    /// Camera state changed by mouse drags. The x and y entries of translation pan the view, and
    /// rotation holds angles in degrees about X, Y and Z. The mouse handlers here change only the
    /// first two angles. zoomfactor is a Z offset applied after the look-at.
    /// </summary>
    private static double[] translation = new double[3];
    private static double[] rotation = new double[3];
    private static double[] mousePosition = new double[2];
    private static double[] mouseDeltaMovement = new double[2];
    private static double zoomfactor = 1.0;

    private static bool isLighting = false;

    private static OptionsDialog options;
    System.Windows.Forms.Timer timer;
    System.ComponentModel.IContainer components;

    /// <summary>
    /// Number of the next screenshot. Both screenshot paths share it and skip past files that
    /// already exist.
    /// </summary>
    private static int counter=0;

    private static SaveFileDialog saveFileDialog = null;
    private ScreenCapture sc = new ScreenCapture();


    /// <summary>
    /// Hooks the window and input events to the static state and builds the save dialog. It also
    /// creates a new options dialog, so every recreation of the window replaces the static options
    /// reference.
    /// </summary>
    public MainWindow() 
    {
      /* Set the CS_OWNDC class style. */
      this.CreateParams.ClassStyle = this.CreateParams.ClassStyle | User.CS_HREDRAW | User.CS_VREDRAW | User.CS_OWNDC;
      // Use a double-buffered rendering surface to avoid flickering
      this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
      this.SetStyle(ControlStyles.DoubleBuffer, true); 
      this.SetStyle(ControlStyles.Opaque, true); 
      this.SetStyle(ControlStyles.ResizeRedraw, true); 
      this.SetStyle(ControlStyles.UserPaint, true); 

      this.Activated += new EventHandler(Form_Activated);
      this.Closing += new System.ComponentModel.CancelEventHandler(Form_Closing);
      this.Deactivate += new EventHandler(Form_Deactivate);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(Form_KeyDown);
      this.KeyUp += new KeyEventHandler(Form_KeyUp);
      this.Resize += new EventHandler(Form_Resize); 
      this.MouseDown += new MouseEventHandler(Form_MouseDown);
      this.MouseMove += new MouseEventHandler(Form_MouseMove);
      // create SaveFile dialogue
      saveFileDialog = new SaveFileDialog();
      saveFileDialog.Title = "Save Window to Vector Graphic";
      saveFileDialog.Filter = "eps files (*.eps)|*.eps|ps files (*.ps)|*.ps|pdf files (*.pdf)|*.pdf|All files (*.*)|*.*";
      // FilterIndex is one-based, so 2 preselects the ps entry.
      saveFileDialog.FilterIndex = 2 ;
      saveFileDialog.RestoreDirectory = true ;
      options = new OptionsDialog(this);
    }

    [STAThread]
    public static void Main(string[] commandLineArguments) 
    {
      // Starts windowed; F1 switches modes later.
      fullscreen = false;
     
      if (!CreateGLWindow("PhylloTree", 640, 480, 16, fullscreen)) 
      {
        return;
      }

      // Each pass runs DoEvents, which is where the key, mouse, closing and option handlers
      // execute, and then draws one frame. There is no wait, so the loop renders continuously
      // while active is set.
      while (!done) 
      {
        Application.DoEvents();
        if (active && form!=null) 
        {
          if (keys[(int)Keys.Escape]) 
          {
            done=true;
          } 
          else
          {
            DrawGLScene(); 
            Tao.Platform.Windows.Gdi.SwapBuffers(hDC);					
          }
        }

        // The F1 flag is cleared first so one press toggles once. Closing the old window raises
        // Form_Closing, which sets done, so done is reset after the new window is built.
        if (keys[(int)Keys.F1]) 
        {
          keys[(int)Keys.F1] = false;					
          KillGLWindow();						
          fullscreen=!fullscreen;				
          if (!CreateGLWindow("PhylloTree",640,480,16,fullscreen)) 
          {
            return;
          }
          done = false;
        }
      }

      KillGLWindow();
    }


    /// <summary>
    /// Builds a new window and binds a GL context to it in the fixed Win32 order: device context,
    /// choose pixel format, set pixel format, create context, make current. If any step fails, it
    /// tears down through KillGLWindow, shows a message and returns false, and Main then exits.
    /// InitGL runs only after the context is current, because it issues GL calls and creates the
    /// renderer.
    /// </summary>
    private static bool CreateGLWindow(string  title, int width, int height, int bits, bool fullscreenflag) 
    {
      fullscreen = fullscreenflag;
      // Drops the old window reference and asks for a collection and a working-set trim before the
      // replacement is created.
      form = null;
      System.GC.Collect();
      Kernel.SetProcessWorkingSetSize(System.Diagnostics.Process.GetCurrentProcess().Handle, -1, -1);

      form = new MainWindow();
      // Fullscreen uses a borderless maximized window instead of a display-mode change. Showing
      // and hiding it once lets width and height be read from the maximized size.
      if (fullscreen) 
      { 
        form.WindowState = FormWindowState.Maximized;
        form.FormBorderStyle = FormBorderStyle.None;
        // additional hiding scheme to snap on the taskbar (win32 takes away focus from the window)
        form.Show();
        form.Hide();
        width = form.Width;
        height = form.Height;
        Cursor.Hide();
      }
      else 
      { 
        form.FormBorderStyle=FormBorderStyle.Sizable;
        Cursor.Show();
      }

      int		PixelFormat; 

      ResourceManager resources = new ResourceManager(typeof(MainWindow)); 
      form.Width=width;
      form.Height=height;
      form.Text = title;
      form.BackColor = System.Drawing.Color.White;
      form.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon"))); 
      Gdi.PIXELFORMATDESCRIPTOR pfd;

      // Requests a double-buffered RGBA format with the given colour depth and a 16-bit depth
      // buffer. ChoosePixelFormat returns the closest match, which need not be exact.
      pfd = new Gdi.PIXELFORMATDESCRIPTOR();
      pfd.nSize = (short)Marshal.SizeOf(pfd);					// Size Of This Pixel Format Descriptor
      pfd.nVersion = 1;									// Version Number
      pfd.dwFlags = Tao.Platform.Windows.Gdi.PFD_DRAW_TO_WINDOW | Tao.Platform.Windows.Gdi.PFD_SUPPORT_OPENGL | Tao.Platform.Windows.Gdi.PFD_DOUBLEBUFFER;;	// Must Support Double Buffering
      pfd.iPixelType = (byte)Tao.Platform.Windows.Gdi.PFD_TYPE_RGBA;	// Request An RGBA Format
      pfd.cColorBits = (byte)bits;	// Select Our Color Depth
      pfd.cRedBits = 0;	// Color Bits Ignored
      pfd.cRedShift = 0;
      pfd.cGreenBits = 0;
      pfd.cGreenShift = 0;
      pfd.cBlueBits = 0;
      pfd.cBlueShift = 0;
      pfd.cAlphaBits = 0;	// No Alpha Buffer
      pfd.cAlphaShift = 0;	// Shift Bit Ignored
      pfd.cAccumBits = 0;	// No Accumulation Buffer
      pfd.cAccumRedBits = 0;	//  Accumulation Bits Ignored
      pfd.cAccumGreenBits = 0;
      pfd.cAccumBlueBits = 0;
      pfd.cAccumAlphaBits = 0;
      pfd.cDepthBits = 16;	// 16Bit Z-Buffer (Depth Buffer)  
      pfd.cStencilBits = 0;	// No Stencil Buffer
      pfd.cAuxBuffers = 0;	// No Auxiliary Buffer
      pfd.iLayerType = Tao.Platform.Windows.Gdi.PFD_MAIN_PLANE;	// Main Drawing Layer
      pfd.bReserved = 0;	// Reserved
      pfd.dwLayerMask = 0;	// Layer Masks Ignored
      pfd.dwVisibleMask = 0;
      pfd.dwDamageMask = 0;


      hDC = User.GetDC(form.Handle);
      if (hDC == IntPtr.Zero) 
      {
        KillGLWindow();
        MessageBox.Show("Can't Create A GL Device Context.","ERROR",MessageBoxButtons.OK,MessageBoxIcon.Stop);
        return false;
      }

      // A result of zero means no format matched.
      PixelFormat = Tao.Platform.Windows.Gdi.ChoosePixelFormat(hDC, ref pfd);
      if (PixelFormat == 0) 
      {
        KillGLWindow();
        MessageBox.Show("Can't Find A Suitable PixelFormat.","ERROR",MessageBoxButtons.OK,MessageBoxIcon.Stop);
        return false;
      }
		
      if (!Tao.Platform.Windows.Gdi.SetPixelFormat(hDC,PixelFormat,ref pfd)) 
      {
        KillGLWindow();
        MessageBox.Show("Can't Set The PixelFormat.","ERROR",MessageBoxButtons.OK,MessageBoxIcon.Stop);
        return false;
      }

      hRC = Tao.Platform.Windows.Wgl.wglCreateContext(hDC);
      if (hRC == IntPtr.Zero) 
      {
        KillGLWindow();
        MessageBox.Show("Can't Create A GL Rendering Context.","ERROR",MessageBoxButtons.OK,MessageBoxIcon.Stop);
        return false;
      }

      if (!Tao.Platform.Windows.Wgl.wglMakeCurrent(hDC,hRC)) 
      {
        KillGLWindow();
        MessageBox.Show("Can't Activate The GL Rendering Context.","ERROR",MessageBoxButtons.OK,MessageBoxIcon.Stop);
        return false;
      }

      // The window is shown and the projection is sized to the client area before InitGL runs.
      form.Show();
      form.TopMost=true;
      form.Focus();
      if (fullscreen) 
      {
        Cursor.Hide();
      }
      ReSizeGLScene(form.ClientSize.Width, form.ClientSize.Height);

      if (!InitGL()) 
      {
        KillGLWindow();
        MessageBox.Show("Initialization Failed.","ERROR",MessageBoxButtons.OK,MessageBoxIcon.Stop);
        return false;
      }
      // InitGL disables line smoothing, so it is switched back on here together with alpha
      // blending; the linesmooth option repeats these calls.
      Tao.OpenGl.Gl.glEnable(Tao.OpenGl.Gl.GL_LINE_SMOOTH);
      Tao.OpenGl.Gl.glEnable(Tao.OpenGl.Gl.GL_BLEND);
      Tao.OpenGl.Gl.glBlendFunc(Tao.OpenGl.Gl.GL_SRC_ALPHA,Tao.OpenGl.Gl.GL_ONE_MINUS_SRC_ALPHA);
      Tao.OpenGl.Gl.glHint(Tao.OpenGl.Gl.GL_LINE_SMOOTH_HINT, Tao.OpenGl.Gl.GL_NICEST);
      return true;
    }


    /// <summary>
    /// Renders one frame into the back buffer. Main swaps right after it, while calls from the
    /// mouse and option handlers become visible at the next swap. The eye sits at z = -10 above the
    /// pan point, with the Y pan negated, and looks along +Z with Y up. The zoom offset is then
    /// applied as a Z translation, followed by rotations in the call order X, Y, Z.
    /// </summary>
    private static void DrawGLScene() 
    {
      Tao.OpenGl.Gl.glClear(Tao.OpenGl.Gl.GL_COLOR_BUFFER_BIT | Tao.OpenGl.Gl.GL_DEPTH_BUFFER_BIT);
      Tao.OpenGl.Gl.glLoadIdentity();

      Tao.OpenGl.Glu.gluLookAt(translation[0],-translation[1], -10.0, translation[0], -translation[1], 0.0, 0.0, 1.0, 0.0);

      Tao.OpenGl.Gl.glTranslatef(0.0f,0.0f,(float)zoomfactor);
      Tao.OpenGl.Gl.glRotatef((float)rotation[0],1.0f,0.0f,0.0f);
      Tao.OpenGl.Gl.glRotatef((float)rotation[1],0.0f,1.0f,0.0f);
      Tao.OpenGl.Gl.glRotatef((float)rotation[2],0.0f,0.0f,1.0f);
      // draw 3D tree
      treeRenderer.drawTree();
      Tao.OpenGl.Gl.glFlush();
    }


    /// <summary>
    /// Shows layout duration, total node count and depth of the generator's current tree. It is
    /// called again whenever the tree is replaced.
    /// </summary>
    private static void fillTreeInfoBox() 
    {
      options.treeInfoBox.Text = "Layout Duration: "+treeGenerator.duration+"\r\nNumber of Nodes:  "+treeGenerator.Tree.getTotalNodes(false)+"\r\nDepth:  "+treeGenerator.Tree.Depth+"\r\n";     
    }


    /// <summary>
    /// Sets fixed GL state: back-face culling, depth testing, flat shading, a white clear colour
    /// and one white light. Lighting itself stays disabled until the lighting option turns it on.
    /// It then creates the renderer, takes its generator, wires up and places the options dialog,
    /// and moves the main window next to it.
    /// </summary>
    private static bool InitGL()									// All Setup For OpenGL Goes Here
    {

      // The light is positional (w = 1). It is set while the modelview matrix is still the
      // identity from ReSizeGLScene, so its position is fixed in eye coordinates.
      float[] 
        light_position= {0f, 0f, 200f, 1f},
        base_shininess= {0.5f},
        low_ambient= {0.7f, 0.7f, 0.7f, 1.0f},
        low_diffuse= { 1.0f, 1.0f, 1.0f, 1.0f },
        no_mat= {0.0f, 0.0f, 0.0f, 1.0f},
        mat_specular= { 1.0f, 1.0f, 1.0f, 1.0f };

      Tao.OpenGl.Gl.glHint( Tao.OpenGl.Gl.GL_PERSPECTIVE_CORRECTION_HINT, Tao.OpenGl.Gl.GL_NICEST ); // quality

      Tao.OpenGl.Gl.glCullFace( Tao.OpenGl.Gl.GL_BACK );

      Tao.OpenGl.Gl.glEnable( Tao.OpenGl.Gl.GL_CULL_FACE );
      Tao.OpenGl.Gl.glEnable( Tao.OpenGl.Gl.GL_DEPTH_TEST );
      Tao.OpenGl.Gl.glShadeModel( Tao.OpenGl.Gl.GL_FLAT );
      Tao.OpenGl.Gl.glDisable( Tao.OpenGl.Gl.GL_SMOOTH ); 
      Tao.OpenGl.Gl.glDisable( Tao.OpenGl.Gl.GL_LINE_SMOOTH ); 
      Tao.OpenGl.Gl.glEnable( Tao.OpenGl.Gl.GL_RESCALE_NORMAL );
      Tao.OpenGl.Gl.glDisable( Tao.OpenGl.Gl.GL_POLYGON_SMOOTH ); 

      Tao.OpenGl.Gl.glClearColor( 1.0f, 1.0f, 1.0f, 1.0f ); 

      Tao.OpenGl.Gl.glDisable( Tao.OpenGl.Gl.GL_DITHER );

      /* Generic Material Properties */
      Tao.OpenGl.Gl.glMaterialfv( Tao.OpenGl.Gl.GL_FRONT_AND_BACK, Tao.OpenGl.Gl.GL_AMBIENT, no_mat );
      // All material colours start black. Once lighting is on, GL_COLOR_MATERIAL makes the diffuse
      // term follow the current colour.
      Tao.OpenGl.Gl.glMaterialfv( Tao.OpenGl.Gl.GL_FRONT_AND_BACK, Tao.OpenGl.Gl.GL_DIFFUSE, no_mat );
      Tao.OpenGl.Gl.glMaterialfv( Tao.OpenGl.Gl.GL_FRONT_AND_BACK, Tao.OpenGl.Gl.GL_SPECULAR, no_mat );
      Tao.OpenGl.Gl.glMaterialfv( Tao.OpenGl.Gl.GL_FRONT_AND_BACK, Tao.OpenGl.Gl.GL_SHININESS, base_shininess );

      Tao.OpenGl.Gl.glLightfv( Tao.OpenGl.Gl.GL_LIGHT0, Tao.OpenGl.Gl.GL_AMBIENT, no_mat ); 
      Tao.OpenGl.Gl.glLightfv( Tao.OpenGl.Gl.GL_LIGHT0, Tao.OpenGl.Gl.GL_DIFFUSE, low_diffuse ); 
      Tao.OpenGl.Gl.glLightfv( Tao.OpenGl.Gl.GL_LIGHT0, Tao.OpenGl.Gl.GL_SPECULAR, low_diffuse ); 
      Tao.OpenGl.Gl.glLightfv( Tao.OpenGl.Gl.GL_LIGHT0, Tao.OpenGl.Gl.GL_POSITION, light_position );

      Tao.OpenGl.Gl.glDisable( Tao.OpenGl.Gl.GL_LIGHTING );

      // init renderer
      treeRenderer = new TreeRenderer();
      treeGenerator = treeRenderer.getTreeGenerator();
      // The dialog receives the tree depth before it is shown; after this, every change it makes
      // arrives through OptionsChanged.
      options.setTreeDepth(treeGenerator.Tree.Depth);
      options.Changed += new ChangedEventHandler(OptionsChanged);
      options.Show();
      options.Location = new Point(5, 50);
      fillTreeInfoBox();

      // Puts the window one pixel right of the dialog at the same top: x = 5 + dialog width + 1, y
      // = 50.
      form.Location = new Point(5+options.Size.Width+1, 50);
      form.Activate();
      return true;
    }


    /// <summary>
    /// Tears down in reverse order: unbind and delete the context, release the device context while
    /// the window still has a handle, then hide and close the window. Each step checks its own
    /// handle, so this also works after CreateGLWindow stops partway. Closing the window raises
    /// Form_Closing, which sets done.
    /// </summary>
    private static void KillGLWindow() 
    {
      if (fullscreen) 
      {
        // Passing a null mode restores the display settings stored in the registry.
        User.ChangeDisplaySettings(IntPtr.Zero,0);
        Cursor.Show();
      }

      if (hRC!=IntPtr.Zero) 
      {
        if (!Tao.Platform.Windows.Wgl.wglMakeCurrent(IntPtr.Zero,IntPtr.Zero)) 
        {
          MessageBox.Show("Release Of DC And RC Failed.","SHUTDOWN ERROR",MessageBoxButtons.OK,MessageBoxIcon.Stop);
        }

        if (!Tao.Platform.Windows.Wgl.wglDeleteContext(hRC)) 
        {
          MessageBox.Show("Release Rendering Context Failed.","SHUTDOWN ERROR",MessageBoxButtons.OK,MessageBoxIcon.Stop);
        }
        hRC=IntPtr.Zero;
      }

      if (hDC!=IntPtr.Zero) 
      {
        if (form != null && !form.IsDisposed) 
        {
          if (form.Handle!=IntPtr.Zero) 
          {
            if (!Tao.Platform.Windows.User.ReleaseDC(form.Handle, hDC)) 
            {
              MessageBox.Show("Release Device Context Failed.","SHUTDOWN ERROR",MessageBoxButtons.OK,MessageBoxIcon.Stop);
            }
          }
        }
        hDC = IntPtr.Zero;
      }
      if (form != null) 
      {
        form.Hide();
        form.Close();
        form = null;
      }
    }


    /// <summary>
    /// Rebuilds the projection for the client size with a 45-degree vertical field and a near plane
    /// of 0.1. A height of 0 is raised to 1 so the aspect ratio stays finite; 640 by 480 gives
    /// 1.333. The modelview matrix is left as the identity for DrawGLScene.
    /// </summary>
    private static void ReSizeGLScene(int width, int height) 
    {
      if (height == 0) 
      {
        height = 1;
      }

      Gl.glViewport(0, 0, width, height);

      Gl.glMatrixMode(Gl.GL_PROJECTION);
      Gl.glLoadIdentity();

      // The far clipping distance is 300, so geometry beyond 300 units from the eye is cut off.
      Glu.gluPerspective(45.0, width/(double)height, 0.1, 300.0);

      Gl.glMatrixMode(Gl.GL_MODELVIEW);
      Gl.glLoadIdentity();
    }


    /// <summary>
    /// Applies one setting from the options dialog, chosen by the ActionCommand string; commands
    /// not listed are ignored, and e must be an EventObject or the cast throws. Branches set active
    /// because focus moving to the dialog deactivates this window, and the main loop skips drawing
    /// while active is false.
    /// </summary>
    private static void OptionsChanged(object sender, System.EventArgs e) 
    {
      if (e!=null)
      {
        EventObject eo = (EventObject)e;
        if (eo.ActionCommand.Equals("angle")) 
        {
          active = true;
          treeGenerator.Angle = eo.FloatValue;
        } 
        else if (eo.ActionCommand.Equals("c"))
        {
          active = true;
          treeGenerator.setFirstC(eo.FloatValue);
        }
        else if (eo.ActionCommand.Equals("loadxml")) 
        {
          Console.WriteLine("Loading: "+eo.StringValue);
          XMLReader xmlr = new XMLReader();
          // parseURL can return null, and in that case the current tree stays in place.
          PhylloTree newTree = xmlr.parseURL(eo.StringValue);
          // corrupt xmlfiles possibility
          if (newTree!=null) 
          {
            // The dialog depth is updated, the tree is replaced, and then the info box is
            // refreshed.
            options.setTreeDepth(newTree.Depth);			
            treeGenerator.Tree = newTree; 
            active = true;
            fillTreeInfoBox();
          }
        } 
        else if (eo.ActionCommand.Equals("autospacing")) 
        {
          active = true; 
          treeGenerator.AutoSpacing = eo.BoolValue;
        }	   
        else if (eo.ActionCommand.Equals("drawedges")) 
        {
          active = true; 
          treeRenderer.DrawEdges = eo.BoolValue;
        }	 
        else if (eo.ActionCommand.Equals("nodetype")) 
        {
          active = true; 
          // Any other string leaves the shape unchanged.
          if (eo.StringValue.Equals("t")) treeRenderer.NodeShape = (int)TreeRenderer.Node_Shape.TETRAHEDRON;
          else if (eo.StringValue.Equals("c")) treeRenderer.NodeShape = (int)TreeRenderer.Node_Shape.CUBE;
          else if (eo.StringValue.Equals("s")) treeRenderer.NodeShape = (int)TreeRenderer.Node_Shape.PSEUDOSPHERE;
        }
        else if(eo.ActionCommand.Equals("extendparent")) 
        {
          active = true;
          // Other strings are ignored.
          if (eo.StringValue.Equals("e")) treeGenerator.NodeExtend = (int)TreeGenerator.Node_Extend.NODE_EXTEND_PARENT;
          else if (eo.StringValue.Equals("b")) treeGenerator.NodeExtend = (int)TreeGenerator.Node_Extend.NODE_BELOW_PARENT;
          else if (eo.StringValue.Equals("c")) treeGenerator.NodeExtend = (int)TreeGenerator.Node_Extend.NODE_EXTEND_PARENT_SAME_DISTANCE;
          else if (eo.StringValue.Equals("p")) treeGenerator.NodeExtend = (int)TreeGenerator.Node_Extend.NODE_EXTEND_PARENT_SAME_PLANE;
        }
        else if (eo.ActionCommand.Equals("leveldistance")) 
        {
          active = true; 
          treeGenerator.LevelDistance = eo.FloatValue;
        }        
        else if (eo.ActionCommand.Equals("drawaux")) 
        {
          active = true; 
          treeRenderer.DrawAuxData = eo.BoolValue;
        }
        else if (eo.ActionCommand.Equals("edgecolor")) 
        {
          active = true; 
          // ObjectValue must hold a ColorRGB for this command and an int array for sampleTree.
          treeRenderer.EdgeColor = (ColorRGB)eo.ObjectValue;
        }
        else if (eo.ActionCommand.Equals("nodesize")) 
        {
          active = true; 
          treeRenderer.NodeSize = eo.FloatValue;
        }
        else if (eo.ActionCommand.Equals("edgewidth")) 
        {
          active = true; 
          treeRenderer.EdgeWidth = eo.FloatValue;
        }
        else if (eo.ActionCommand.Equals("minCS")) 
        {
          active = true; 
          // The float value is truncated toward zero, so 2.9 becomes 2; the three colour commands
          // below do the same.
          treeRenderer.ColorMinValue = (int)eo.FloatValue;
        }
        else if (eo.ActionCommand.Equals("maxCS")) 
        {
          active = true; 
          treeRenderer.ColorMaxValue = (int)eo.FloatValue;
        }
        else if (eo.ActionCommand.Equals("colorscale")) 
        {
          active = true; 
          treeRenderer.Colorscale = (int)eo.FloatValue;
        }
        else if (eo.ActionCommand.Equals("colortype")) 
        {
          active = true; 
          treeRenderer.ColouringType = (int)eo.FloatValue;
        }
        else if (eo.ActionCommand.Equals("individualC")) 
        {
          active = true; 
          treeGenerator.setIndividualC(eo.IntValue, eo.FloatValue);
        }
        else if (eo.ActionCommand.Equals("correction")) 
        {
          active = true; 
          treeGenerator.AdditionalSpacing = eo.FloatValue;
        }
        else if (eo.ActionCommand.Equals("linesmooth")) 
        {
          active = true; 
          bool newIsLine = eo.BoolValue;
          // now Update renderer if needed
          if (newIsLine) 
          {
            Tao.OpenGl.Gl.glEnable(Tao.OpenGl.Gl.GL_LINE_SMOOTH);
            Tao.OpenGl.Gl.glEnable(Tao.OpenGl.Gl.GL_BLEND);
            Tao.OpenGl.Gl.glBlendFunc(Tao.OpenGl.Gl.GL_SRC_ALPHA,Tao.OpenGl.Gl.GL_ONE_MINUS_SRC_ALPHA);
            Tao.OpenGl.Gl.glHint(Tao.OpenGl.Gl.GL_LINE_SMOOTH_HINT, Tao.OpenGl.Gl.GL_NICEST);
            // Redraws at once into the back buffer; the result shows at the next swap.
            DrawGLScene();
          } else Tao.OpenGl.Gl.glDisable(Tao.OpenGl.Gl.GL_LINE_SMOOTH);
        }
        else if (eo.ActionCommand.Equals("polygonsmooth")) 
        {
          bool newIsPolygon = eo.BoolValue;
          // now Update renderer if needed
          if (newIsPolygon) 
          {
            Tao.OpenGl.Gl.glEnable(Tao.OpenGl.Gl.GL_POLYGON_SMOOTH);
            Tao.OpenGl.Gl.glEnable(Tao.OpenGl.Gl.GL_BLEND);
            Tao.OpenGl.Gl.glHint(Tao.OpenGl.Gl.GL_POLYGON_SMOOTH_HINT, Tao.OpenGl.Gl.GL_NICEST);
          } else {
            Tao.OpenGl.Gl.glDisable(Tao.OpenGl.Gl.GL_POLYGON_SMOOTH);
          }
        }
        else if (eo.ActionCommand.Equals("lighting")) 
        {
          active = true; 
          bool newLighting = eo.BoolValue;
          // GL state changes only when the flag actually changes. Turning lighting on switches to
          // smooth shading and lets the current colour drive the diffuse material. Turning it off
          // returns to the flat, unlit setup from InitGL.
          if (isLighting!=newLighting) 
          {
            isLighting = newLighting;
            treeRenderer.IsLighting = isLighting;
            if (isLighting) {
              Tao.OpenGl.Gl.glShadeModel( Tao.OpenGl.Gl.GL_SMOOTH );
              Tao.OpenGl.Gl.glEnable(Tao.OpenGl.Gl.GL_LIGHTING);
              Tao.OpenGl.Gl.glEnable(Tao.OpenGl.Gl.GL_LIGHT0); 
              Tao.OpenGl.Gl.glEnable(Tao.OpenGl.Gl.GL_COLOR_MATERIAL);
              Tao.OpenGl.Gl.glColorMaterial( Tao.OpenGl.Gl.GL_FRONT_AND_BACK, Tao.OpenGl.Gl.GL_DIFFUSE);
            } else {
              Tao.OpenGl.Gl.glShadeModel( Tao.OpenGl.Gl.GL_FLAT );
              Tao.OpenGl.Gl.glDisable(Tao.OpenGl.Gl.GL_LIGHTING);
              Tao.OpenGl.Gl.glDisable(Tao.OpenGl.Gl.GL_COLOR_MATERIAL);
            }
            DrawGLScene();
          }
        }
        else if (eo.ActionCommand.Equals("savetif")) 
        {
          // Copies the screen pixels under the window's outer bounds, frame included, so anything
          // lying over the window is captured too.
          Rectangle bounds = form.Bounds;
          using (Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height))
          {
            using (Graphics g = Graphics.FromImage(bitmap))
            {
              g
                .CopyFromScreen(new Point(bounds.Left, bounds.Top),
                Point.Empty, bounds.Size);
            }
            // Numbers are zero-padded to six digits and existing files are skipped. For example,
            // with counter 3 and Screenshot_000003.tif present, the image goes to
            // Screenshot_000004.tif and counter ends at 5.
            string nextFile = "Screenshot_"+formatNumber(counter,6)+".tif";
            while (System.IO.File.Exists(nextFile)) 
            {
              counter++;
              nextFile = "Screenshot_"+formatNumber(counter,6)+".tif";
            }
            bitmap.Save(nextFile, System.Drawing.Imaging.ImageFormat.Tiff);
          }	
          counter++;								
        } 
        else if (eo.ActionCommand.Equals("saveps")) 
        {
          string ext;			 
          int format = eo.IntValue; 
          // GL2PS_EPS writes eps and any other format pdf, while the options value is passed to
          // gl2ps unchanged.
          if (format==(int)gl2ps.Constants.GL2PS_EPS) ext = "eps"; else ext = "pdf";
          ((MainWindow)form).Write(format,(int)gl2ps.Constants.GL2PS_NO_SORT,(int)gl2ps.Constants.GL2PS_USE_CURRENT_VIEWPORT,0,ext);
        } 
        else if (eo.ActionCommand.Equals("sampleTree")) 
        {
          // The array becomes the generator's nodes-per-level setting before a demo tree is built
          // from it.
          int[] param = (int[])eo.ObjectValue;
          treeGenerator.nodesPerLevel = param;
          PhylloTree newTree = treeGenerator.createDemoTree();
          if (newTree!=null) 
          {
            options.setTreeDepth(newTree.Depth);			
            treeGenerator.Tree = newTree;
            active = true;
            fillTreeInfoBox();
          }
        }
      }
    }


    private void Form_Activated(object sender, EventArgs e) 
    {
      active = true;
    }


    private void Form_Closing(object sender, System.ComponentModel.CancelEventArgs e) 
    {
      done = true;
    }


    private void Form_Deactivate(object sender, EventArgs e) 
    {
      active = false;
    }


    private void Form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) 
    {
      // Records held keys for the main loop; A also saves a screenshot immediately.
      keys[e.KeyValue] = true;		
      if (e.KeyValue==(int)Keys.A) 
      {
        // Same capture and numbering as the savetif command, using this window's bounds.
        Rectangle bounds = this.Bounds;
        using (Bitmap bitmap = new Bitmap(bounds.Width, bounds.Height))
        {
          using (Graphics g = Graphics.FromImage(bitmap))
          {
            g
              .CopyFromScreen(new Point(bounds.Left, bounds.Top),
              Point.Empty, bounds.Size);
          }
          string nextFile = "Screenshot_"+formatNumber(counter,6)+".tif";
          while (System.IO.File.Exists(nextFile)) 
          {
            counter++;
            nextFile = "Screenshot_"+formatNumber(counter,6)+".tif";
          }
          bitmap.Save(nextFile, System.Drawing.Imaging.ImageFormat.Tiff);
        }			
        counter++;
      } 
    }


    /// <summary>
    /// Left-pads with zeros to length characters. formatNumber(42, 6) adds 6 - 2 = 4 zeros and
    /// gives "000042". A number with at least length digits, such as 1234567, is returned
    /// unchanged.
    /// </summary>
    private static string formatNumber(int number, int length) 
    {
      string number_string = Convert.ToString(number);
      int prefix = length-number_string.Length;
      if(prefix<1) return number_string;
      string result = "";
      for(int i = 0;i<prefix;i++) 
      {
        result+="0";
      }
      result += number_string;
      return result;
    }


    private void Form_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) 
    {
      keys[e.KeyValue] = false;
    }


    /// <summary>
    /// Keeps the viewport and projection in step with the client area.
    /// </summary>
    private void Form_Resize(object sender, System.EventArgs e) 
    {
      ReSizeGLScene(form.ClientSize.Width, form.ClientSize.Height);
    }


    private void Form_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) 
    {
      if (e.Button == MouseButtons.Left)
      {
        mousePosition[0]=e.X;
        mousePosition[1]=e.Y;
        mouseDeltaMovement=mousePosition;
      }
    }


    /// <summary>
    /// Works from the change since the previous event, which is stored at the end. Left drag turns
    /// the view one degree per pixel: vertical motion about X, horizontal motion about Y. Right
    /// drag moves the zoom offset by horizontal motion at 40 pixels per unit, so 20 pixels right
    /// adds 0.5. Middle drag pans at the same scale. The scene is redrawn on every move, with or
    /// without a button held.
    /// </summary>
    private void Form_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) 
    {
      mouseDeltaMovement[0]=e.X-mousePosition[0];
      mouseDeltaMovement[1]=e.Y-mousePosition[1];
      if (e.Button == MouseButtons.Left)
      {
        rotation[0]-=mouseDeltaMovement[1];
        rotation[1]+=mouseDeltaMovement[0];
      }
      else if (e.Button == MouseButtons.Right)
      {
        zoomfactor+=mouseDeltaMovement[0]/40.0;
      }
      else if (e.Button == MouseButtons.Middle)
      {
        translation[0] += (float) mouseDeltaMovement[0]/40.0f;
        translation[1] -= (float) mouseDeltaMovement[1]/40.0f;
      }
      mousePosition[0]=e.X;
      mousePosition[1]=e.Y;
      DrawGLScene();
    }


    private void InitializeComponent() 
    {
      this.components = new System.ComponentModel.Container();
      ResourceManager resources = new ResourceManager(typeof(MainWindow)); 
      this.timer = new Timer(this.components);
      this.timer.Tick += new EventHandler(sleepFunction);
      this.AutoScaleBaseSize = new Size(5, 13);
      this.ClientSize = new Size(292, 266);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "MainWindow";
      this.Load += new System.EventHandler(this.MainWindow_Load);
      this.MouseMove += new MouseEventHandler(MainWindow_MouseMove);

    }
    private void MainWindow_Load(object sender, System.EventArgs e)
    {

    }
    private void MainWindow_MouseMove(object sender, MouseEventArgs e)
    {

    }

    /// <summary>
    /// Exports the scene through gl2ps after the user picks a file; if that file already exists,
    /// nothing is written. gl2ps collects primitives into a buffer while drawTree runs. When
    /// gl2psEndPage reports GL2PS_OVERFLOW, the page is restarted with a buffer 1024*1024 larger,
    /// so the first pass uses 1048576 and the second 2097152, until the page fits.
    /// </summary>
    private void Write(int format, int sort, int options, int nbcol, string ext) 
    {
      saveFileDialog.DefaultExt = ext;

      // select location  
      if (saveFileDialog.ShowDialog()==DialogResult.OK)
      {
        string file = saveFileDialog.FileName;
        System.Console.WriteLine("Saving to :" + file);

        if(System.IO.File.Exists(file)) 
        {
          System.Console.WriteLine("{0} already exists!",file);
          return;
        }

        IntPtr state = gl2ps.Functions.gl2psOpenFile(file);
        Debug.Assert(IntPtr.Zero != state);

        try
        {
          /* Initially we suggest showing that the file writing is still
             progressing, rather than finished. (If there is an error writing the
             file, we will just print a message, but even with error messages,
             this variable must be assigned to the value GL2PS_OVERFLOW or
             GL2PS_ERROR in order to stop writing new pages.)  */
          int progress_state = (int)gl2ps.Constants.GL2PS_OVERFLOW;

          int buffersize = 0;

          int[] viewport = new int[4]; 

          viewport[0] = viewport[1] = 0; 
          viewport[2] = form.Width; 
          viewport[3] = form.Height; 

          gl2ps.GL2PSrgba clear_color = new gl2ps.GL2PSrgba() ; 
          try
          {
            while (progress_state == (int)gl2ps.Constants.GL2PS_OVERFLOW)
            {

              buffersize += 1024*1024;

              gl2ps.Functions.gl2psBeginPage(file, "test", viewport, format, sort, options, Gl.GL_RGBA, 0, ref clear_color, nbcol, nbcol, nbcol, buffersize, state, file);

              //draw tree
              treeRenderer.drawTree();
              form.Refresh();

              progress_state = gl2ps.Functions.gl2psEndPage();
            }  
          }
          catch (Exception e)
          {
            Debug.WriteLine("Failed to write options "+e.ToString());

          }
        }
        finally
        {
          // The file is closed even if drawing throws; exceptions inside the loop are caught and
          // only logged.
          gl2ps.Functions.gl2psCloseFile(state);
        }
        System.Console.WriteLine("done saving to file");

      }  
    }
		
    private void statusBar_PanelClick(object sender, System.Windows.Forms.StatusBarPanelClickEventArgs e) 
    {
		
    }
    private void sleepFunction(object sender, EventArgs e)
    {
      Console.WriteLine("zz");
      
    }
  }
}

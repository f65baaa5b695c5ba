using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace SAPatch
{
    public partial class main : Form
    {
        internal virtual Label nexusLabel
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _nexusLabel;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = nexusLabel_Click;
                Label giveMeBackMy_nexusLabel = _nexusLabel;
                if (giveMeBackMy_nexusLabel is object)
                {
                    giveMeBackMy_nexusLabel.Click -= handler;
                }

                _nexusLabel = value;
                giveMeBackMy_nexusLabel = _nexusLabel;
                if (giveMeBackMy_nexusLabel is object)
                {
                    giveMeBackMy_nexusLabel.Click += handler;
                }
            }
        }

        internal virtual Label Label2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label2;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label2 = value;
            }
        }

        internal virtual Label Label3
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label3;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label3 = value;
            }
        }

        internal virtual TextBox gamePathBox
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _gamePathBox;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _gamePathBox = value;
            }
        }

        internal virtual Button browseButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _browseButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = browseButton_Click;
                Button giveMeBackMy_browseButton = _browseButton;
                if (giveMeBackMy_browseButton is object)
                {
                    giveMeBackMy_browseButton.Click -= handler;
                }

                _browseButton = value;
                giveMeBackMy_browseButton = _browseButton;
                if (giveMeBackMy_browseButton is object)
                {
                    giveMeBackMy_browseButton.Click += handler;
                }
            }
        }

        internal virtual GroupBox GroupBox1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _GroupBox1;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox1 = value;
            }
        }

        internal virtual Label readonlyLabel
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _readonlyLabel;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _readonlyLabel = value;
            }
        }

        internal virtual Label versionLabel
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _versionLabel;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _versionLabel = value;
            }
        }

        internal virtual Label Label5
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label5;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label5 = value;
            }
        }

        internal virtual Label Label4
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Label4;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _Label4 = value;
            }
        }

        internal virtual GroupBox GroupBox2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _GroupBox2;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _GroupBox2 = value;
            }
        }

        internal virtual DataGridView filelistGrid
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _filelistGrid;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _filelistGrid = value;
            }
        }

        internal virtual Button patchButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _patchButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = patchButton_Click;
                Button giveMeBackMy_patchButton = _patchButton;
                if (giveMeBackMy_patchButton is object)
                {
                    giveMeBackMy_patchButton.Click -= handler;
                }

                _patchButton = value;
                giveMeBackMy_patchButton = _patchButton;
                if (giveMeBackMy_patchButton is object)
                {
                    giveMeBackMy_patchButton.Click += handler;
                }
            }
        }

        internal virtual Button exitButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _exitButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = exitButton_Click;
                Button giveMeBackMy_exitButton = _exitButton;
                if (giveMeBackMy_exitButton is object)
                {
                    giveMeBackMy_exitButton.Click -= handler;
                }

                _exitButton = value;
                giveMeBackMy_exitButton = _exitButton;
                if (giveMeBackMy_exitButton is object)
                {
                    giveMeBackMy_exitButton.Click += handler;
                }
            }
        }

        internal virtual Label statusLabel
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _statusLabel;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _statusLabel = value;
            }
        }

        internal virtual Button revertButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _revertButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = revertButton_Click;
                Button giveMeBackMy_revertButton = _revertButton;
                if (giveMeBackMy_revertButton is object)
                {
                    giveMeBackMy_revertButton.Click -= handler;
                }

                _revertButton = value;
                giveMeBackMy_revertButton = _revertButton;
                if (giveMeBackMy_revertButton is object)
                {
                    giveMeBackMy_revertButton.Click += handler;
                }
            }
        }

        internal virtual ProgressBar downProgress
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _downProgress;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _downProgress = value;
            }
        }

        internal virtual Button downButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _downButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = downButton_Click;
                Button giveMeBackMy_downButton = _downButton;
                if (giveMeBackMy_downButton is object)
                {
                    giveMeBackMy_downButton.Click -= handler;
                }

                _downButton = value;
                giveMeBackMy_downButton = _downButton;
                if (giveMeBackMy_downButton is object)
                {
                    giveMeBackMy_downButton.Click += handler;
                }
            }
        }

        internal virtual GroupBox modBox
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modBox;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modBox = value;
            }
        }

        internal virtual CheckBox modtagWidescreenCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modtagWidescreenCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modtagWidescreenCheck = value;
            }
        }

        internal virtual CheckBox modp2dfxCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modp2dfxCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modp2dfxCheck = value;
            }
        }

        internal virtual CheckBox modasiLoaderCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modasiLoaderCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modasiLoaderCheck = value;
            }
        }

        internal virtual CheckBox modremasterGuiCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modremasterGuiCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modremasterGuiCheck = value;
            }
        }

        internal virtual CheckBox modLoaderCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modLoaderCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modLoaderCheck = value;
            }
        }

        internal virtual CheckBox modsilentPatchCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modsilentPatchCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modsilentPatchCheck = value;
            }
        }

        internal virtual ToolTip chkboxHover
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _chkboxHover;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _chkboxHover = value;
            }
        }

        internal virtual CheckBox modginputCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modginputCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modginputCheck = value;
            }
        }

        internal virtual Button toolsButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _toolsButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = toolsButton_Click;
                Button giveMeBackMy_toolsButton = _toolsButton;
                if (giveMeBackMy_toolsButton is object)
                {
                    giveMeBackMy_toolsButton.Click -= handler;
                }

                _toolsButton = value;
                giveMeBackMy_toolsButton = _toolsButton;
                if (giveMeBackMy_toolsButton is object)
                {
                    giveMeBackMy_toolsButton.Click += handler;
                }
            }
        }

        internal virtual LinkLabel asiLoaderLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _asiLoaderLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = asiLoaderLink_LinkClicked;
                LinkLabel giveMeBackMy_asiLoaderLink = _asiLoaderLink;
                if (giveMeBackMy_asiLoaderLink is object)
                {
                    giveMeBackMy_asiLoaderLink.LinkClicked -= handler;
                }

                _asiLoaderLink = value;
                giveMeBackMy_asiLoaderLink = _asiLoaderLink;
                if (giveMeBackMy_asiLoaderLink is object)
                {
                    giveMeBackMy_asiLoaderLink.LinkClicked += handler;
                }
            }
        }

        internal virtual LinkLabel ginputLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ginputLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = ginputLink_LinkClicked;
                LinkLabel giveMeBackMy_ginputLink = _ginputLink;
                if (giveMeBackMy_ginputLink is object)
                {
                    giveMeBackMy_ginputLink.LinkClicked -= handler;
                }

                _ginputLink = value;
                giveMeBackMy_ginputLink = _ginputLink;
                if (giveMeBackMy_ginputLink is object)
                {
                    giveMeBackMy_ginputLink.LinkClicked += handler;
                }
            }
        }

        internal virtual LinkLabel widescreenLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _widescreenLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = widescreenLink_LinkClicked;
                LinkLabel giveMeBackMy_widescreenLink = _widescreenLink;
                if (giveMeBackMy_widescreenLink is object)
                {
                    giveMeBackMy_widescreenLink.LinkClicked -= handler;
                }

                _widescreenLink = value;
                giveMeBackMy_widescreenLink = _widescreenLink;
                if (giveMeBackMy_widescreenLink is object)
                {
                    giveMeBackMy_widescreenLink.LinkClicked += handler;
                }
            }
        }

        internal virtual LinkLabel p2dfxLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _p2dfxLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = p2dfxLink_LinkClicked;
                LinkLabel giveMeBackMy_p2dfxLink = _p2dfxLink;
                if (giveMeBackMy_p2dfxLink is object)
                {
                    giveMeBackMy_p2dfxLink.LinkClicked -= handler;
                }

                _p2dfxLink = value;
                giveMeBackMy_p2dfxLink = _p2dfxLink;
                if (giveMeBackMy_p2dfxLink is object)
                {
                    giveMeBackMy_p2dfxLink.LinkClicked += handler;
                }
            }
        }

        internal virtual LinkLabel remasteredLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _remasteredLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = remasteredLink_LinkClicked;
                LinkLabel giveMeBackMy_remasteredLink = _remasteredLink;
                if (giveMeBackMy_remasteredLink is object)
                {
                    giveMeBackMy_remasteredLink.LinkClicked -= handler;
                }

                _remasteredLink = value;
                giveMeBackMy_remasteredLink = _remasteredLink;
                if (giveMeBackMy_remasteredLink is object)
                {
                    giveMeBackMy_remasteredLink.LinkClicked += handler;
                }
            }
        }

        internal virtual LinkLabel modLoaderLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modLoaderLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = modLoaderLink_LinkClicked;
                LinkLabel giveMeBackMy_modLoaderLink = _modLoaderLink;
                if (giveMeBackMy_modLoaderLink is object)
                {
                    giveMeBackMy_modLoaderLink.LinkClicked -= handler;
                }

                _modLoaderLink = value;
                giveMeBackMy_modLoaderLink = _modLoaderLink;
                if (giveMeBackMy_modLoaderLink is object)
                {
                    giveMeBackMy_modLoaderLink.LinkClicked += handler;
                }
            }
        }

        internal virtual LinkLabel silentPatchLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _silentPatchLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = silentPatchLink_LinkClicked;
                LinkLabel giveMeBackMy_silentPatchLink = _silentPatchLink;
                if (giveMeBackMy_silentPatchLink is object)
                {
                    giveMeBackMy_silentPatchLink.LinkClicked -= handler;
                }

                _silentPatchLink = value;
                giveMeBackMy_silentPatchLink = _silentPatchLink;
                if (giveMeBackMy_silentPatchLink is object)
                {
                    giveMeBackMy_silentPatchLink.LinkClicked += handler;
                }
            }
        }

        internal virtual Button creditsButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _creditsButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                EventHandler handler = creditsButton_Click;
                Button giveMeBackMy_creditsButton = _creditsButton;
                if (giveMeBackMy_creditsButton is object)
                {
                    giveMeBackMy_creditsButton.Click -= handler;
                }

                _creditsButton = value;
                giveMeBackMy_creditsButton = _creditsButton;
                if (giveMeBackMy_creditsButton is object)
                {
                    giveMeBackMy_creditsButton.Click += handler;
                }
            }
        }

        internal virtual Label errorLabel
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _errorLabel;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _errorLabel = value;
            }
        }

        internal virtual Label appverLabel
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _appverLabel;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _appverLabel = value;
            }
        }

        internal virtual LinkLabel modmtaLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modmtaLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = modmtaLink_LinkClicked;
                LinkLabel giveMeBackMy_modmtaLink = _modmtaLink;
                if (giveMeBackMy_modmtaLink is object)
                {
                    giveMeBackMy_modmtaLink.LinkClicked -= handler;
                }

                _modmtaLink = value;
                giveMeBackMy_modmtaLink = _modmtaLink;
                if (giveMeBackMy_modmtaLink is object)
                {
                    giveMeBackMy_modmtaLink.LinkClicked += handler;
                }
            }
        }

        internal virtual CheckBox modmtaCheckbox
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modmtaCheckbox;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modmtaCheckbox = value;
            }
        }

        internal virtual LinkLabel modsampLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modsampLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = modsampLink_LinkClicked;
                LinkLabel giveMeBackMy_modsampLink = _modsampLink;
                if (giveMeBackMy_modsampLink is object)
                {
                    giveMeBackMy_modsampLink.LinkClicked -= handler;
                }

                _modsampLink = value;
                giveMeBackMy_modsampLink = _modsampLink;
                if (giveMeBackMy_modsampLink is object)
                {
                    giveMeBackMy_modsampLink.LinkClicked += handler;
                }
            }
        }

        internal virtual CheckBox modsampCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modsampCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modsampCheck = value;
            }
        }

        internal virtual LinkLabel modsampgraphicLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modsampgraphicLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = modsampgraphicLink_LinkClicked;
                LinkLabel giveMeBackMy_modsampgraphicLink = _modsampgraphicLink;
                if (giveMeBackMy_modsampgraphicLink is object)
                {
                    giveMeBackMy_modsampgraphicLink.LinkClicked -= handler;
                }

                _modsampgraphicLink = value;
                giveMeBackMy_modsampgraphicLink = _modsampgraphicLink;
                if (giveMeBackMy_modsampgraphicLink is object)
                {
                    giveMeBackMy_modsampgraphicLink.LinkClicked += handler;
                }
            }
        }

        internal virtual CheckBox modsampgraphicCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modsampgraphicCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modsampgraphicCheck = value;
            }
        }

        internal virtual LinkLabel modskyGFXLink
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modskyGFXLink;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                LinkLabelLinkClickedEventHandler handler = modskyGFXLink_LinkClicked;
                LinkLabel giveMeBackMy_modskyGFXLink = _modskyGFXLink;
                if (giveMeBackMy_modskyGFXLink is object)
                {
                    giveMeBackMy_modskyGFXLink.LinkClicked -= handler;
                }

                _modskyGFXLink = value;
                giveMeBackMy_modskyGFXLink = _modskyGFXLink;
                if (giveMeBackMy_modskyGFXLink is object)
                {
                    giveMeBackMy_modskyGFXLink.LinkClicked += handler;
                }
            }
        }

        internal virtual CheckBox modskyCheck
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _modskyCheck;
            }

            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _modskyCheck = value;
            }
        }

        [global::System.Diagnostics.DebuggerHidden()]
        void RunDownloadInstallMods()
        {
            DownloadInstallMods();
        }

        int exitcode()
        {
            int messageResult;
            int result = (int)MessageBox.Show((string)onlinexml.Elements("xml").Elements("sadowngrade").Elements("main").Elements("closemessage").FirstOrDefault(), "Version Disabled", MessageBoxButtons.OK);
            if (result == (int)DialogResult.OK)
            {
                Application.Exit();
            }

            messageResult = result;
            return messageResult;
        }

        void RunGameCheck()
        {
            gameCheck();
        }

        void RunDowngradeThread()
        {
            DowngradeThread();
        }
    }
}

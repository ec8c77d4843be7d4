using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ImageClock.Properties;
using System.IO;
using System.Drawing;

namespace ImageClock
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// 前回に画像を更新した日時を表すオブジェクト。
        /// </summary>
        private DateTime m_lastDateTime;

        /// <summary>
        /// スキンを無秩序に選択するための乱数。
        /// </summary>
        private readonly Random m_random = new Random();

        public string ForcedTime { get; set; }

        public FormMain()
        {
            InitializeComponent();
        }
        
        #region イベントハンドラ

        /// <summary>
        /// 時間ごとに画像を更新する。
        /// </summary>
        private void UpdateImage( bool force )
        {
            DateTime now = DateTime.Now;
            DateTime dateTime = new DateTime( now.Year, now.Month, now.Day, now.Hour, now.Minute, 0 );
            if ( !force && dateTime <= m_lastDateTime )
            {
                return;
            }

            // 前回の画像を破棄する。
            if ( pictureBoxMain.Image != null )
            {
                pictureBoxMain.Image.Dispose();
                pictureBoxMain.Image = null;
            }

            // 本体ファイル以外は例外を無視する。
            try
            {
                // スキン親ディレクトリへのパスを取得する。
                string skinParentDirectoryPath = Settings.Default.SkinParentDirectoryPath;

                // スキン親ディレクトリのファイルおよびサブディレクトリを一緒にして、無秩序に1件選択する。
                List<string> listSkinPath = new List<string>();
                listSkinPath.AddRange( Directory.GetDirectories( skinParentDirectoryPath ) );
                listSkinPath.AddRange( Directory.GetFiles( skinParentDirectoryPath, "*.*" ) );
                string skinPath = listSkinPath[m_random.Next( listSkinPath.Count )];

                // スキン設定を取得する。
                SkinSetting skinSetting = new SkinSetting();
                if ( Directory.Exists( skinPath ) )
                {
                    skinSetting.LoadXml( Path.Combine( skinPath, "setting.xml" ) );
                }
                else
                {
                    skinSetting.LoadEasySkin( skinPath );
                }

                // スキン画像の絶対パスを取得する。
                string imageFullPath = skinSetting.EasySkinMode ? skinPath : Path.Combine( skinPath, skinSetting.ImagePath );

                // スキン画像を読み込む。
                using ( Image originalImage = Image.FromFile( imageFullPath ) )
                {
                    // ヌルヌルスキンなら画像の半分の大きさのビットマップを作る。
                    pictureBoxMain.Image = new Bitmap( skinSetting.EasySkinMode ? originalImage.Width / 2 : originalImage.Width, originalImage.Height );

                    // 左半分のスキン画像を描画する。
                    using ( Graphics g = Graphics.FromImage( pictureBoxMain.Image ) )
                    {
                        g.DrawImage( originalImage, new Rectangle( 0, 0, pictureBoxMain.Image.Width, pictureBoxMain.Image.Height ), new Rectangle( 0, 0, pictureBoxMain.Image.Width, pictureBoxMain.Image.Height ), GraphicsUnit.Pixel );
                    }
                }

                // 画像サイズをクライアント領域に適用する。
                ClientSize = new Size( pictureBoxMain.Image.Width, pictureBoxMain.Image.Height );

                // 時刻描画に必要な情報を取得する。
                {
                    StringRenderer2D timeRenderer = new StringRenderer2D();
                    using ( Font settingTimeFont = string.IsNullOrEmpty( skinSetting.TimeAreaSetting.FontName ) ? null : new Font( skinSetting.TimeAreaSetting.FontName, skinSetting.TimeAreaSetting.FontSize <= 0 ? Settings.Default.TimeFont.Size : skinSetting.TimeAreaSetting.FontSize ) )
                    {
                        timeRenderer.DestStringAreaVertices = skinSetting.TimeAreaSetting.Vertices;
                        timeRenderer.StringColor = skinSetting.TimeAreaSetting.Color == Color.Transparent ? Settings.Default.TimeColor : skinSetting.TimeAreaSetting.Color;
                        timeRenderer.SrcStringFont = settingTimeFont ?? Settings.Default.TimeFont;
                        timeRenderer.SrcStringAreaSize = getSize( skinSetting.TimeAreaSetting.SrcStringAreaSize, Settings.Default.TimeSrcStringAreaSize );
                        timeRenderer.Render( ForcedTime ?? dateTime.ToString( Settings.Default.TimeFormat ), pictureBoxMain.Image );

                        // 前回の画像を更新した日時を表すオブジェクトを上書きする。
                        m_lastDateTime = dateTime;
                    }
                }
            }
            catch ( Exception exception )
            {
#if DEBUG
                MessageBoxUtil.ShowErrorDialog( exception.ToString() );
#endif
            }
        }

        private Size getSize( Size size, Size defaultSize )
        {
            return new Size( size.Width > 0 ? size.Width : defaultSize.Width, size.Height > 0 ? size.Height : defaultSize.Height );
        }

        #endregion

        #region コンポーネントデザイナで生成されるイベントハンドラ
        private void timerUpdateImage_Tick( object sender, EventArgs e )
        {
            UpdateImage( false );
        }

        private void updateToolStripMenuItem_Click( object sender, EventArgs e )
        {
            UpdateImage( true );
        }

        private void exitToolStripMenuItem_Click( object sender, EventArgs e )
        {
            Close();
        }

        private void aboutToolStripMenuItem_Click( object sender, EventArgs e )
        {
            // 現在実行されているアセンブリから属性を取得してメッセージボックスに表示する。
            MessageBoxUtil.ShowAboutDialog();
        }
        #endregion
    }
}

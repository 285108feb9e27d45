using Cysarex.Pregnancy.Shared.Properties;

namespace Cysarex.Pregnancy.Mobile.Droid.Features.Contents.TypeControllers
{
    using System.Threading.Tasks;

    using Android.Content;
    using Android.Net;
    using Android.OS;
    using Android.Views;
    using Android.Webkit;
    using Android.Widget;

    using Envoc.Core.Common.Commands;

    using Java.Interop;

    using Newtonsoft.Json;

    using Cysarex.Pregnancy.Mobile.Core.Features.Forms;
    using Cysarex.Pregnancy.Mobile.Core.Features.Sections;
    using Cysarex.Pregnancy.Mobile.Core.Features.Tools;
    using Cysarex.Pregnancy.Mobile.Droid.Configuration;
    using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
    using Cysarex.Pregnancy.Mobile.Droid.PlatformServices;

    using Resource = Cysarex.Pregnancy.Mobile.Droid.Resource;

    public class HtmlContentFragment : ContentTypeFragment<HtmlProperties>
    {
        private class LocalContentWebViewClient : WebViewClient
        {
            private readonly HtmlContentFragment htmlContentFragment;

            public LocalContentWebViewClient(HtmlContentFragment htmlContentFragment)
            {
                this.htmlContentFragment = htmlContentFragment;
            }

            public override void OnPageFinished(WebView view, string url)
            {
                this.htmlContentFragment.UpdateContentHeight();
            }
        }

        public override bool SetContentHeightAutomatically => false;

        private bool needsPadding;

        private bool initialized;

        private LinearLayout parentView;
        private WebView webView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.parentView = new LinearLayout(Context);
            
            this.parentView.SetBackgroundResource(Resource.Layout.TintedShadow);

#if DEBUG
            WebView.SetWebContentsDebuggingEnabled(true);
#endif
            
            this.webView = new WebView(AppState.CurrentActivity);
            this.webView.SetWebViewClient(new LocalContentWebViewClient(this));
            this.webView.AddJavascriptInterface(new WebViewInterface(this), "CSharp");
            this.webView.Settings.JavaScriptEnabled = true;
            this.webView.Focusable = false;

            this.parentView.AddView(this.webView);

            return this.parentView;
        }

        protected override void Configure()
        {
            base.Configure();

            if (!this.initialized)
            {
                AddWebView();
                this.initialized = true;
            }
        }

        public override int CalculateContentHeight()
        {
            return this.webView.ContentHeight;
        }

        private async void AddWebView()
        {
            var progress = ProgressView.ShowLoading(Activity);

            var commandResult = Mediator.Execute(new ReplaceFormKeysWithValuesCommand(Properties.Markup));

            var markup = commandResult.HasErrors
                                          ? Properties.Markup
                                          : commandResult.Result;

            this.needsPadding = !markup.Contains("class=\"tinted\"");

            var html = @"
            <html>
                <head>
                    <meta name='viewport' content='width=device-width'>
                    <link rel='stylesheet' type='text/css' href='simple-line-icons.css'>
                    <link rel='stylesheet' type='text/css' href='fonts.css'>
                    <link rel='stylesheet' type='text/css' href='app.css'>
                </head>
                <body>
                    <div id='content' class='ios'>" + markup + @"</div>
                    <script src='app.js' type='text/javascript'></script>
                </body>
            </html>";

            this.webView.LoadDataWithBaseURL("file:///android_asset/", html, "text/html; charset=utf-8", "UTF-8", null);

            if (this.needsPadding)
            {
                var layoutParams = (ViewGroup.MarginLayoutParams)this.webView.LayoutParameters;
                var marginX = Resources.DisplayMetrics.WidthPixels / 30;
                layoutParams.LeftMargin = layoutParams.RightMargin = marginX;
                layoutParams.TopMargin = LayoutParams.PaddingY;
            }

            if (Properties.Markup.Contains("prenatal-faq"))
            {
                await Task.Run(() => { Task.Delay(3000).Wait(); return true; });
            }
            else
            {
                await Task.Run(() => { Task.Delay(500).Wait(); return true; });
            }


            progress.Dismiss();
        }

        private void HandleScriptMessage(ScriptMessage message)
        {
            switch (message.Action)
            {
                case "navigate":
                    Mediator.Execute(new LoadSectionByKeyCommand(message.Data));
                    break;

                case "link":
                    var uri = Uri.Parse(message.Data);
                    var intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                    break;

                case "phone":
                    var numberUri = Uri.Parse("tel:" + message.Data);
                    var dial = new Intent(Intent.ActionDial, numberUri);
                    StartActivity(dial);
                    break;

                case "email":
                    var email = new Intent(Intent.ActionSend);
                    email.PutExtra(Intent.ExtraEmail, new[] { message.Data });
                    email.SetType("message/rfc822");
                    StartActivity(email);
                    break;

                case "save":
                    Messenger.Publish(new HtmlSaveMessage(message.Data));
                    break;
            }
        }

        private class WebViewInterface : Java.Lang.Object
        {
            private readonly HtmlContentFragment htmlContentFragment;

            public WebViewInterface(HtmlContentFragment htmlContentFragment)
            {
                this.htmlContentFragment = htmlContentFragment;
            }

            [Export]
            [JavascriptInterface]
            public void HandleMessage(string data)
            {
                var message = JsonConvert.DeserializeObject<ScriptMessage>(data);
                this.htmlContentFragment.HandleScriptMessage(message);
            }
        }
    }
}

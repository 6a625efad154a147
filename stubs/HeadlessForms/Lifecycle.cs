// Xamarin.Forms platform stand-in (a renderer that draws nothing): what a phone platform does around an app.
// Attach enables every element (IsPlatformEnabled, so DisplayAlert/DisplayActionSheet reach the platform),
// raises Appearing/Disappearing on MainPage set or swap, tab switch, NavigationPage push/pop and modal
// push/pop, prints each page as it appears, and makes WebViews raise Navigating then Navigated.
using System;
using System.Collections.Generic;
using PropertyChangedEventArgs = System.ComponentModel.PropertyChangedEventArgs;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace HeadlessForms
{
    public static partial class HeadlessPlatform
    {
        sealed class WebViewState { public bool Live; public WebViewSource Source; public string Url; }

        static readonly ConditionalWeakTable<Element, object> Hooked = new ConditionalWeakTable<Element, object>();
        static readonly ConditionalWeakTable<WebView, WebViewState> WebViews = new ConditionalWeakTable<WebView, WebViewState>();
        static Application _app;
        static Page _oldMainPage, _oldTab;

        /// <summary>Plays the phone platform around app from now on (a new app replaces the previous one).</summary>
        public static void Attach(Application app) => Invoke(() =>
        {
            if (_app != null)
            {
                _app.DescendantAdded -= OnDescendantAdded;
                _app.PropertyChanging -= OnAppPropertyChanging;
                _app.PropertyChanged -= OnAppPropertyChanged;
                _app.ModalPushing -= OnModalPushing;
                _app.ModalPushed -= OnModalPushed;
                _app.ModalPopped -= OnModalPopped;
            }
            _hasQuit = false;
            QuitEvent.Reset();
            _app = app;
            app.DescendantAdded += OnDescendantAdded;
            app.PropertyChanging += OnAppPropertyChanging;
            app.PropertyChanged += OnAppPropertyChanged;
            app.ModalPushing += OnModalPushing;
            app.ModalPushed += OnModalPushed;
            app.ModalPopped += OnModalPopped;
            HookTree(app);
            foreach (var modal in app.NavigationProxy.ModalStack) HookTree(modal);
            TopPage()?.SendAppearing();
        });

        // The page the user sees: the top modal page, else MainPage.
        static Page TopPage()
        {
            var modals = _app?.NavigationProxy.ModalStack;
            return modals != null && modals.Count > 0 ? modals[modals.Count - 1] : _app?.MainPage;
        }

        // Whether page is on screen: the top page or, through the containers, their current page.
        static bool IsShown(Page page)
        {
            for (var p = TopPage(); p != null; p = (p as IPageContainer<Page>)?.CurrentPage)
                if (p == page) return true;
            return false;
        }

        static Page PageOf(Element element)
        {
            while (element != null && !(element is Page)) element = element.Parent;
            return (Page)element;
        }

        static IEnumerable<Element> Children(Element element) => ((IElementController)element).LogicalChildren;

        static void HookTree(Element element)
        {
            Hook(element);
            foreach (var child in Children(element).ToList()) HookTree(child);
        }

        static void Hook(Element element)
        {
            // Here every hooked element is enabled at hook time; on a real platform a renderer
            // does this once it is created for the element.
            if (element is VisualElement visual && !visual.IsPlatformEnabled) visual.IsPlatformEnabled = true;
            if (Hooked.TryGetValue(element, out _)) return;
            Hooked.Add(element, null);
            if (element is Page page) page.Appearing += OnPageAppearing;
            if (element is TabbedPage tabs)
            {
                tabs.PropertyChanging += OnTabChanging;
                tabs.CurrentPageChanged += OnTabChanged;
            }
            if (element is NavigationPage nav)
            {
                nav.Pushed += OnPushed;
                nav.Popped += OnPopped;
                nav.PoppedToRoot += OnPopped;
            }
            if (element is WebView web)
            {
                web.PropertyChanged += OnWebViewPropertyChanged;
                if (IsShown(PageOf(web))) Navigate(web);
            }
        }

        static void OnDescendantAdded(object sender, ElementEventArgs e) => Hook(e.Element);

        static void OnAppPropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            if (e.PropertyName == nameof(Application.MainPage)) _oldMainPage = _app.MainPage;
        }

        static void OnAppPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(Application.MainPage)) return;
            _oldMainPage?.SendDisappearing();
            _oldMainPage = null;
            if (_app.MainPage == null) return;
            HookTree(_app.MainPage); // setting MainPage raises no DescendantAdded
            if (IsShown(_app.MainPage)) _app.MainPage.SendAppearing();
        }

        static void OnTabChanging(object sender, PropertyChangingEventArgs e)
        {
            if (e.PropertyName == nameof(TabbedPage.CurrentPage)) _oldTab = ((TabbedPage)sender).CurrentPage;
        }

        static void OnTabChanged(object sender, EventArgs e)
        {
            var tabs = (TabbedPage)sender;
            var old = _oldTab;
            _oldTab = null;
            if (!IsShown(tabs)) return;
            old?.SendDisappearing();
            tabs.CurrentPage?.SendAppearing();
        }

        // Pushed, Popped and PoppedToRoot: the pages no longer on top disappear, the top one appears.
        // (Forms' SendAppearing/SendDisappearing ignore pages already in that state.)
        static void OnPushed(object sender, NavigationEventArgs e) => Settle((NavigationPage)sender, null);

        static void OnPopped(object sender, NavigationEventArgs e) =>
            Settle((NavigationPage)sender, (e as PoppedToRootEventArgs)?.PoppedPages ?? new[] { e.Page });

        static void Settle(NavigationPage nav, IEnumerable<Page> popped)
        {
            if (!IsShown(nav)) return;
            foreach (var page in popped ?? Enumerable.Empty<Page>()) page.SendDisappearing();
            foreach (var page in nav.Navigation.NavigationStack.Where(p => p != nav.CurrentPage)) page.SendDisappearing();
            nav.CurrentPage?.SendAppearing();
        }

        // A modal page is parented to the app without being added as its child, so it is hooked here.
        static void OnModalPushing(object sender, ModalPushingEventArgs e) => HookTree(e.Modal);

        static void OnModalPushed(object sender, ModalPushedEventArgs e)
        {
            if (TopPage() != e.Modal) return;
            var modals = _app.NavigationProxy.ModalStack;
            (modals.Count > 1 ? modals[modals.Count - 2] : _app.MainPage)?.SendDisappearing();
            e.Modal.SendAppearing();
        }

        static void OnModalPopped(object sender, ModalPoppedEventArgs e)
        {
            e.Modal.SendDisappearing();
            TopPage()?.SendAppearing();
        }

        static void OnPageAppearing(object sender, EventArgs e)
        {
            var page = (Page)sender;
            Console.WriteLine($"[page] {page.GetType().Name} \"{page.Title}\"");
            if (!(page is IPageContainer<Page>)) NavigateWebViews(page);
        }

        static void NavigateWebViews(Element element)
        {
            foreach (var child in Children(element).ToList())
            {
                if (child is WebView web) Navigate(web);
                else if (!(child is Page)) NavigateWebViews(child);
            }
        }

        static void OnWebViewPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var web = (WebView)sender;
            if (e.PropertyName == WebView.SourceProperty.PropertyName && (WebViews.GetOrCreateValue(web).Live || IsShown(PageOf(web))))
                Navigate(web);
        }

        // Raises Navigating then (unless cancelled) Navigated on the main thread, once per source.
        static void Navigate(WebView web)
        {
            var state = WebViews.GetOrCreateValue(web);
            state.Live = true;
            var source = web.Source;
            if (source == null) return;
            var url = source is UrlWebViewSource u ? u.Url
                : source is HtmlWebViewSource h ? h.BaseUrl ?? "about:blank"
                : source.ToString();
            if (source == state.Source && url == state.Url) return;
            state.Source = source;
            state.Url = url;
            Loop.Post(_ =>
            {
                var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, source, url);
                web.SendNavigating(navigating);
                if (!navigating.Cancel)
                    Loop.Post(__ => web.SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, source, url, WebNavigationResult.Success)), null);
            }, null);
        }
    }
}

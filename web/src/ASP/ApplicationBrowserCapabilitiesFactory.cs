/*
 * Extends the ASP.NET browser-capabilities factory with extra browser definitions that hook into
 * the base Default, Safari and Mozilla stages of the browser tree. Each stage override first runs
 * an unconditional step (Default and Safari only), then returns early when application browsers
 * are ignored, then tries its child matchers. Every matcher reads the value stored under the empty
 * key of `browserCaps`, runs regular expressions through a `RegexWorker`, writes capability
 * strings into `browserCaps.Capabilities` and registers the matched browser name. The two
 * `Populate` overrides add the headers these patterns read and place the new browser names under
 * their parent nodes.
 */
namespace ASP {
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Web;
    using System.Web.Configuration;
    using System.Web.UI;
    
    
    public class ApplicationBrowserCapabilitiesFactory : BrowserCapabilitiesFactory {
        
        /// <summary>
        /// The adapter mapping from `DefaultrefbrowseridAProcess` runs before the ignore check, so
        /// it applies even when application browsers are ignored. Among the children, a W3C
        /// validator match returns before iCab is tried, so at most one of the two is added per
        /// request.
        /// </summary>
        protected override void DefaultProcessBrowsers(bool ignoreApplicationBrowsers, NameValueCollection headers, HttpBrowserCapabilities browserCaps) {
            DefaultrefbrowseridAProcess(headers, browserCaps);
            // Don't process custom browsers if we are explicitly ignoring them.
            if (ignoreApplicationBrowsers) {
                return;
            }
            if (W3c_validatorProcess(headers, browserCaps)) {
                return;
            }
            IcabProcess(headers, browserCaps);
        }
        
        /// <summary>
        /// Only sets the `accept` and `renderengine` capabilities and has no ignore check or child
        /// matchers.
        /// </summary>
        protected virtual void GeckoProcessBrowsers(bool ignoreApplicationBrowsers, NameValueCollection headers, HttpBrowserCapabilities browserCaps) {
            GeckorefbrowseridAProcess(headers, browserCaps);
        }
        
        /// <summary>
        /// The Safari version capabilities are set unconditionally; the iPhone check follows only
        /// when application browsers are not ignored, so it can rely on those values already being
        /// present.
        /// </summary>
        protected override void SafariProcessBrowsers(bool ignoreApplicationBrowsers, NameValueCollection headers, HttpBrowserCapabilities browserCaps) {
            SafarirefbrowseridAProcess(headers, browserCaps);
            // Don't process custom browsers if we are explicitly ignoring them.
            if (ignoreApplicationBrowsers) {
                return;
            }
            IphonesafariProcess(headers, browserCaps);
        }
        
        /// <summary>
        /// Has no unconditional step, so when application browsers are ignored this stage adds
        /// nothing.
        /// </summary>
        protected override void MozillaProcessBrowsers(bool ignoreApplicationBrowsers, NameValueCollection headers, HttpBrowserCapabilities browserCaps) {
            // Don't process custom browsers if we are explicitly ignoring them.
            if (ignoreApplicationBrowsers) {
                return;
            }
            IcabmozillaProcess(headers, browserCaps);
        }
        
        /// <summary>
        /// Always returns true and reads no headers; its only effect is to map the Page control
        /// type to the adapter type named in the string on every request.
        /// </summary>
        private bool DefaultrefbrowseridAProcess(System.Collections.Specialized.NameValueCollection headers, System.Web.HttpBrowserCapabilities browserCaps) {
            IDictionary parameters = browserCaps.Capabilities;
            browserCaps.Adapters[@"System.Web.UI.Page, System.Web, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"] = @"Telerik.Web.UI.RadHiddenFieldPageStateCompression";
            return true;
        }
        
        /// <summary>
        /// The first pattern only tests the prefix; the second extracts the version, so for
        /// "W3C_Validator/1.2" version becomes "1.2" and type "W3CValidator1.2". The remaining
        /// capabilities are fixed strings. Returns false without changing anything when the prefix
        /// is absent.
        /// </summary>
        private bool W3c_validatorProcess(System.Collections.Specialized.NameValueCollection headers, System.Web.HttpBrowserCapabilities browserCaps) {
            IDictionary parameters = browserCaps.Capabilities;
            string s0 = browserCaps[string.Empty];
            bool match;
            System.Web.Configuration.RegexWorker worker = new System.Web.Configuration.RegexWorker(browserCaps);
            match = worker.ProcessRegex(s0, @"^W3C_Validator");
            if (!match) {
                return false;
            }
            // This pattern needs at least a major and minor number after the slash, while the
            // prefix test above does not.
            worker.ProcessRegex(browserCaps[string.Empty], @"^W3C_Validator/(?'version'(?'major'\d+)\.(?'minor'\d+)(\.\d+)*)");
            parameters[@"browser"] = @"W3C Validator";
            parameters[@"version"] = worker[@"${version}"];
            parameters[@"type"] = worker[@"W3CValidator${version}"];
            parameters[@"ecmaScriptVersion"] = @"1.5";
            parameters[@"jscriptversion"] = @"5.6";
            parameters[@"javaScript"] = @"true";
            parameters[@"cookies"] = @"true";
            parameters[@"supportsCss"] = @"true";
            parameters[@"css1"] = @"true";
            parameters[@"css2"] = @"true";
            parameters[@"frames"] = @"true";
            parameters[@"tables"] = @"true";
            parameters[@"isColor"] = @"true";
            parameters[@"w3cDomVersion"] = @"1.0";
            parameters[@"supportsXmlHttp"] = @"true";
            parameters[@"htmlTextWriter"] = @"System.Web.UI.XhtmlTextWriter";
            parameters[@"tagWriter"] = @"System.Web.UI.XhtmlTextWriter";
            parameters[@"preferredRenderingMime"] = @"application/xhtml+xml";
            parameters[@"preferredRequestEncoding"] = @"UTF-8";
            parameters[@"preferredResponseEncoding"] = @"UTF-8";
            browserCaps.AddBrowser("W3C_Validator");
            return true;
        }
        
        /// <summary>
        /// Both patterns add their named groups to the same worker, so the expansions below can use
        /// `rv` and `accept` together.
        /// </summary>
        private bool GeckorefbrowseridAProcess(System.Collections.Specialized.NameValueCollection headers, System.Web.HttpBrowserCapabilities browserCaps) {
            IDictionary parameters = browserCaps.Capabilities;
            System.Web.Configuration.RegexWorker worker = new System.Web.Configuration.RegexWorker(browserCaps);
            worker.ProcessRegex(browserCaps[string.Empty], @"\brv\:(?'rv'\d+(\.\d+)+)");
            worker.ProcessRegex(headers[@"Accept"], @"^(?'accept'.*)$");
            parameters[@"accept"] = worker[@"${accept}"];
            parameters[@"renderengine"] = worker[@"Gecko/${rv}"];
            return true;
        }
        
        /// <summary>
        /// For "AppleWebKit/525.18 ... Safari/525.20.1" the groups give version "525.20.1", major
        /// "525", minor "20" and webkit "525.18", so type becomes "Safari525" and renderengine
        /// "AppleWebKit/525.18". The minor group is optional in the pattern.
        /// </summary>
        private bool SafarirefbrowseridAProcess(System.Collections.Specialized.NameValueCollection headers, System.Web.HttpBrowserCapabilities browserCaps) {
            IDictionary parameters = browserCaps.Capabilities;
            System.Web.Configuration.RegexWorker worker = new System.Web.Configuration.RegexWorker(browserCaps);
            worker.ProcessRegex(browserCaps[string.Empty], @"\bSafari/(?'version'(?'major'\d+)(\.(?'minor'\d+))?(\.\d+)*)");
            worker.ProcessRegex(browserCaps[string.Empty], @"\bAppleWebKit/(?'webkit'\d+(\.\d+)+)");
            worker.ProcessRegex(headers[@"Accept"], @"^(?'accept'.*)$");
            parameters[@"accept"] = worker[@"${accept}"];
            parameters[@"browser"] = @"Safari";
            parameters[@"type"] = worker[@"Safari${major}"];
            parameters[@"version"] = worker[@"${version}"];
            parameters[@"majorversion"] = worker[@"${major}"];
            parameters[@"minorversion"] = worker[@"${minor}"];
            parameters[@"renderengine"] = worker[@"AppleWebKit/${webkit}"];
            parameters[@"applewebkit"] = worker[@"AppleWebKit/${webkit}"];
            return true;
        }
        
        /// <summary>
        /// Called only after the Safari step, so it adds just the `iphone` capability on top of the
        /// Safari values. For "Mobile/5A347" the `iphone` capability becomes "5A347".
        /// </summary>
        private bool IphonesafariProcess(System.Collections.Specialized.NameValueCollection headers, System.Web.HttpBrowserCapabilities browserCaps) {
            IDictionary parameters = browserCaps.Capabilities;
            string s0 = browserCaps[string.Empty];
            bool match;
            System.Web.Configuration.RegexWorker worker = new System.Web.Configuration.RegexWorker(browserCaps);
            // The match of this pattern decides whether the browser is
            // marked as iPhoneSafari.
            match = worker.ProcessRegex(s0, @"\bMobile/(?'iphone'\S+)");
            if (!match) {
                return false;
            }
            parameters[@"iphone"] = worker[@"${iphone}"];
            browserCaps.AddBrowser("iPhoneSafari");
            return true;
        }
        
        /// <summary>
        /// Only the first match decides whether iCab is recognised; the `Accept` pattern matches
        /// any text and only supplies the `accept` capability. For "iCab/3.0" version is "3.0",
        /// major "3", minor "0" and type "iCab3".
        /// </summary>
        private bool IcabProcess(System.Collections.Specialized.NameValueCollection headers, System.Web.HttpBrowserCapabilities browserCaps) {
            IDictionary parameters = browserCaps.Capabilities;
            string s0 = browserCaps[string.Empty];
            bool match;
            System.Web.Configuration.RegexWorker worker = new System.Web.Configuration.RegexWorker(browserCaps);
            match = worker.ProcessRegex(s0, @"\biCab[/\s]*(?'version'(?'major'\d+)(\.(?'minor'\d+))?)");
            if (!match) {
                return false;
            }
            worker.ProcessRegex(headers[@"Accept"], @"^(?'accept'.*)$");
            parameters[@"accept"] = worker[@"${accept}"];
            parameters[@"browser"] = @"iCab";
            parameters[@"type"] = worker[@"iCab${major}"];
            parameters[@"version"] = worker[@"${version}"];
            parameters[@"majorversion"] = worker[@"${major}"];
            parameters[@"minorversion"] = worker[@"${minor}"];
            browserCaps.AddBrowser("iCab");
            return true;
        }
        
        /// <summary>
        /// Same pattern and capabilities as `IcabProcess`, but it is reached from the Mozilla stage
        /// and registers the name "iCabMozilla" instead of "iCab".
        /// </summary>
        private bool IcabmozillaProcess(System.Collections.Specialized.NameValueCollection headers, System.Web.HttpBrowserCapabilities browserCaps) {
            IDictionary parameters = browserCaps.Capabilities;
            string s0 = browserCaps[string.Empty];
            bool match;
            System.Web.Configuration.RegexWorker worker = new System.Web.Configuration.RegexWorker(browserCaps);
            match = worker.ProcessRegex(s0, @"\biCab[/\s]*(?'version'(?'major'\d+)(\.(?'minor'\d+))?)");
            if (!match) {
                return false;
            }
            worker.ProcessRegex(headers[@"Accept"], @"^(?'accept'.*)$");
            parameters[@"accept"] = worker[@"${accept}"];
            parameters[@"browser"] = @"iCab";
            parameters[@"type"] = worker[@"iCab${major}"];
            parameters[@"version"] = worker[@"${version}"];
            parameters[@"majorversion"] = worker[@"${major}"];
            parameters[@"minorversion"] = worker[@"${minor}"];
            browserCaps.AddBrowser("iCabMozilla");
            return true;
        }
        
        /// <summary>
        /// Adds the empty key and "Accept" to the base entries, matching the two keys that the
        /// patterns in this class read.
        /// </summary>
        protected override void PopulateMatchedHeaders(IDictionary dictionary) {
            base.PopulateMatchedHeaders(dictionary);
            dictionary[""] = null;
            dictionary["Accept"] = null;
        }
        
        /// <summary>
        /// The first item of each `Triplet` names the stage whose override calls the matcher: the
        /// Default stage calls the W3C validator and iCab matchers, the Safari stage calls
        /// iPhoneSafari and the Mozilla stage calls iCabMozilla.
        /// </summary>
        protected override void PopulateBrowserElements(IDictionary dictionary) {
            base.PopulateBrowserElements(dictionary);
            dictionary["W3C_Validator"] = new System.Web.UI.Triplet("Default", string.Empty, 1);
            dictionary["iCab"] = new System.Web.UI.Triplet("Default", string.Empty, 1);
            dictionary["iPhoneSafari"] = new System.Web.UI.Triplet("Safari", string.Empty, 4);
            dictionary["iCabMozilla"] = new System.Web.UI.Triplet("Mozilla", string.Empty, 2);
        }
    }
}

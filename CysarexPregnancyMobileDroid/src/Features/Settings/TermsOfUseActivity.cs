/*
 * Shows a fixed, read-only legal text under a custom toolbar and offers only one action: leaving
 * the screen. OnCreate inflates the layout, looks up the four views, fills the text and fonts, and
 * turns the toolbar into the action bar with its built-in title and home controls cleared.
 * Configure and Deconfigure attach and detach the back image's click handler. That handler and the
 * system back key both end the activity the same way, by finishing it and then playing a slide
 * animation.
 */
namespace Cysarex.Pregnancy.Mobile.Droid.Features.Settings
{
  using Android.App;
  using Android.OS;
  using Android.Content;
  using Android.Views;
  using Android.Widget;
  using Android.Content.PM;
  using Android.Support.V7.Widget;
  using AndroidTextAlignment = global::Android.Views.TextAlignment;
  using Toolbar = global::Android.Support.V7.Widget.Toolbar;
  using Android.Content.Res;
  using Android.Runtime;
  using System;
  using Android.Graphics;
  using Android.Database;
  using Android.Provider;
  using Java.IO;
  using Android.Util;
  using Android.Icu.Util;
  using Android.Support.V4.Content;
  using Android.Support.V4.App;
  using Android.Support.Design.Widget;
  using Cysarex.Pregnancy.Mobile.Droid.Features.Shared;
  using Cysarex.Pregnancy.Mobile.Droid.Helpers;
  using Plugin.Permissions;

  /// <summary>
  /// The screen is locked to portrait. With AdjustPan, the window pans rather than resizes when a
  /// soft keyboard appears. The Label is the activity's system name only, because the toolbar's own
  /// title is cleared and replaced in OnCreate.
  /// </summary>
  [Activity(Label = "TermsOfUseActivity", ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/MyTheme", WindowSoftInputMode = SoftInput.AdjustPan)]
  public class  TermsOfUseActivity : BaseActivity
  {
    /// <summary>
    /// The four view fields are null until OnCreate looks them up. Any code that touches them, such
    /// as Configure, must run after that lookup or it throws NullReferenceException.
    /// </summary>
    Toolbar toolbar;
    TextView mTitle;
    TextView termsOfUse;
    ImageView backImg;
    /// <summary>
    /// The order matters here: the content view must be set before any FindViewById call, or those
    /// lookups find nothing and return null.
    /// </summary>
    protected override void OnCreate(Bundle savedInstanceState)
    {
      // Android requires the base OnCreate to run. It comes first so the AppCompat setup exists
      // before the layout and support action bar are used.
      base.OnCreate(savedInstanceState);
      SetContentView(Resource.Layout.TermsOfUseActivity);
      toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
      mTitle = FindViewById<TextView>(Resource.Id.toolbar_title);
      backImg = FindViewById<ImageView>(Resource.Id.back_iv);
      termsOfUse = FindViewById<TextView>(Resource.Id.termsofuselayout);
      // Making the back image visible gives the screen an on-screen way out, since the toolbar's
      // own home and up controls are turned off below.
      backImg.Visibility = ViewStates.Visible;

      // The whole agreement is one concatenated string literal, so changing the terms means
      // editing this code. A single \n ends a heading line, and \n\n separates paragraphs and
      // sections. The text is set again each time OnCreate runs, so a recreated activity always
      // shows the same content.
      termsOfUse.Text = "THANK YOU FOR USING OUR APPLICATION(Brightwater Pregnancy). PLEASE READ THIS TERMS OF USE AGREEMENT(the “Agreement”) CAREFULLY.IT IS A LEGAL AND BINDING CONTRACT BETWEEN YOU AND BRIGHTWATER MEDICAL CENTER, A LOUISIANA NON-PROFIT HOSPITAL, WHICH WE RESERVE THE RIGHT TO MODIFY AND/OR AMEND WITHOUT NOTICE.WHEN YOU CLICK ON THE “I ACCEPT” BUTTON AFTER REGISTERING FOR BRIGHTWATER MEDICAL CENTER’S PREGNANCY MOBILE APPLICATION (the “Services”), YOU AGREE THAT YOU UNDERSTAND THE AGREEMENT AND AGREE TO BE BOUND BY IT IN ITS ENTIRETY.IF YOU DO NOT AGREE WITH THE TERMS OF THE AGREEMENT, YOU SHOULD CLICK THE “I DECLINE” BUTTON BELOW AND IMMEDIATELY DISCONTINUE YOUR USE OF THE SERVICES.\n" +
            "\n1. USE OF BRIGHTWATER MEDICAL CENTER’S SERVICES AND ITS APPLICATION\n" +
            "\nYour use of BRIGHTWATER MEDICAL CENTER’S Services and its application is governed by and subject to each and every term of this Agreement.The terms “you” and “your” as used in this Agreement pertain to each User of the Services.  The terms of this Agreement will cover any situation where you use and access the Services or you permit a person to use and access the Services, even if that person is not listed on your account information." +
            "\n\n2. GRANT OF LICENSE AND OWNERSHIP OF APPLICATION AND INTELLECTUAL PROPERTY\n\n" +
            "Based on the conditions set forth in this Agreement and other policies incorporated herein by reference, BRIGHTWATER MEDICAL CENTER hereby licenses to you on a non-exclusive and non-transferable basis the right to use BRIGHTWATER MEDICAL CENTER Services and underlying Software (“Software”).  BRIGHTWATER MEDICAL CENTER retains all intellectual property rights under federal copyright law, federal patent law, and any applicable state law to the application, Software, and any text, images, and models contained therein.In addition, the names of actual companies and products mentioned herein are the trademarks of their respective owners.You may not delete or in any manner alter any copyright, trademark, and other proprietary rights notices or markings appearing on any information that you receive from BRIGHTWATER MEDICAL CENTER or which appears on BRIGHTWATER MEDICAL CENTER’S application." +
            "\n\n3. MEDICAL TREATMENT/DIAGNOSIS\n" +
            "\nThe information provide in this application is for general and educational purpose only and is NOT intended to constitute medical advice or recommendations for diagnosis, treatment, or prevention of any disease or physical condition. You should consult with your own healthcare provider about your own personal health and the health of your baby before acting or relying on any information included in this app.Use of ‘Brightwater Pregnancy’ and/or its ‘Tools’ is under the discretion of the user and does not replace formal advice from a doctor or health care provider.The user assumes all risk associated with using the tools.No liability will be assumed by BRIGHTWATER MEDICAL CENTER or any of its directors, officers, employees, agents, or the developers." +
            "\n\nFor the health and safety of yourself and your baby, it is important to see a healthcare provider early in your pregnancy, and to work with your healthcare provider throughout your pregnancy to keep yourself and your baby happy, healthy and safe.Always call your healthcare provider with any questions you may have about your pregnancy.\n" +
            "\n4. OWNERSHIP AND SECURITY OF YOUR DATA\n" +
            "\nBRIGHTWATER MEDICAL CENTER does not own any data, information, or material that you submit to BRIGHTWATER MEDICAL CENTER in the course of using its Services(“Customer Data”).  You, not BRIGHTWATER MEDICAL CENTER, shall have sole responsibility for the accuracy, quality, integrity, legality, reliability, appropriateness, and intellectual property ownership or right to use of all Customer Data, and BRIGHTWATER MEDICAL CENTER shall not be responsible or liable for the deletion, correction, destruction, damage, loss or failure to store any Customer Data." +
            "\n\nYour personally identifiable information will be stored on our secure servers.Only authorized employees, agents and contractors(who have agreed to keep information secure and confidential) will have access to this information.However, BRIGHTWATER MEDICAL CENTER does not represent or warranty that your personal information could not become available to third parties. The uploading, emailing, or otherwise making available any information contained in the application to a third party is the sole responsibility of you.By using this application, you herby acknowledge that you understand and accept the risk that any information you enter into the application may become available to third parties and that you indemnify and hold BRIGHTWATER MEDICAL CENTER harmless from any claim or demand related to that risk.\n" +
            "\n5. PRIVACY POLICY\n" +
            "\nThis privacy policy tells you how BRIGHTWATER MEDICAL CENTER uses personal information collected by the application.By using the application, you are accepting the practices described in this privacy policy. These practices may be changed, but any changes will be posted and changes will only apply to activities and information on a going forward, not retroactive basis.You are encouraged to review the privacy policy in the settings section of the app whenever you chose to make sure that you understand how any personal information you provide will be used.  Note: the privacy practices set forth in this privacy policy are for this application only. If you use other apps, please review the privacy policies posted there." +
            "\n\nA.Information collected to register Account Holders and End Users\n" +
            "\nNon-public personal information that BRIGHTWATER MEDICAL CENTER collects and reviews to register any Users may be disclosed, as provided by state and/or federal laws, to companies that perform Services on our behalf so that we may provide customers competitive products and services.We may also disclose non-public personal information about you under circumstances as permitted or required by state and/or federal law or where we have a good faith belief that such action is necessary to comply with a judicial proceeding, a court order, or legal request by a governmental agency.We restrict access to non-public information about you to those employees who need to know that information to provide the Services to you.We maintain physical, electronic and procedural safeguards that comply with federal regulations to guard your non-public personal information.No method of transmission of information over the Internet or electronic storage, however, is completely secure.  Therefore, while we strive to use commercially acceptable means to protect your personal information, we cannot guarantee its absolute security." +
            "\n\nB.Third-Party Intermediaries\n" +
            "\nWe do not share personal information with third parties except as needed to fulfill a request for access to BRIGHTWATER MEDICAL CENTER’S Services, such as with a credit card authorization company.  BRIGHTWATER MEDICAL CENTER does not maintain any of your credit card information.Any third-party credit authorization companies or credit card billing companies do maintain personal information for any secondary purposes." +
            "\n\nC.Information submitted by you through the Services\n" +
            "\nIn using the Services, we understand that you will be sending Customer Data, including, but not limited to, non-public and personal through the Services provided under this Agreement.While monitoring or repairing the application or the Services, employees of BRIGHTWATER MEDICAL CENTER may gain access to Customer Data in order to maintain the application and the Services.  We restrict access to such information to those employees or agents of BRIGHTWATER MEDICAL CENTER who need access to maintain the application or the Services.  We also follow generally accepted industry standards to protect Customer Data, both during transmission and once received.  No method of transmission over the Internet or electronic storage, however, is completely secure.  Therefore, while we strive to use commercially acceptable means to protect Customer Data, we cannot guarantee its absolute security.  Under no circumstances shall BRIGHTWATER MEDICAL CENTER be liable for any loss, damage, or other consequences relating to or arising from the use or storage of Customer Data on the Site." +
            "\n\nD.Receipt of Marketing Materials\n" +
            "\nEvery User that signs up for BRIGHTWATER MEDICAL CENTER’S Services agrees to receive any marketing material and information that BRIGHTWATER MEDICAL CENTER produces regarding new features for the Services and application.Every Account Holder and End User also agrees to receive service announcements of any type regarding BRIGHTWATER MEDICAL CENTER’S application.\n" +
            "\n6. CONFIDENTIALITY\n" +
            "\nYou agree that the Services and the Software contains proprietary information, including, but not limited to, trade secrets, know-how, and other confidential information that is BRIGHTWATER MEDICAL CENTER’S exclusive property.During the effective period of this Agreement and all times afterward, you agree that you will not disclose any trade secrets, know-how, confidential information to third parties without BRIGHTWATER MEDICAL CENTER’S prior written authorization.  You further agree to take the necessary precautions to safeguard and maintain the confidentiality of BRIGHTWATER MEDICAL CENTER’S trade secrets, know-how, and confidential information.You agree that any breach of this Section will irreparably harm BRIGHTWATER MEDICAL CENTER and that BRIGHTWATER MEDICAL CENTER is entitled to seek injunctive relief in addition to any other remedies that BRIGHTWATER MEDICAL CENTER may have at law or in equity.\n" +
            "\n7. DISCLAIMER OF WARRANTY ON SERVICES AND SOFTWARE\n" +
            "\nBRIGHTWATER MEDICAL CENTER does not warrant that the Services, application, or Software are error free; nor does BRIGHTWATER MEDICAL CENTER make any warranty as to the results to be obtained from use of the application or Software.The Software and content are distributed on an “as is” basis.BRIGHTWATER MEDICAL CENTER and their respective agents do not make any warranties of any kind, either express or implied, including, without limitation, warranties of title or implied warranties of merchantability or fitness for a particular purpose, with respect to the software or content.\n" +
            "\n8. LIMITATION OF LIABILITY\n" +
            "\nThe user assumes all responsibility and risk for the user of ‘Brightwater Pregnancy’ application or the ‘Brightwater Pregnancy’ website.Under no circumstances shall BRIGHTWATER MEDICAL CENTER or its contributors/employees or anyone else involved in creating or maintaining the ‘Brightwater Pregnancy’ application be liable for any DIRECT, INDIRECT, INCIDENTAL, SPECIAL or CONSEQUENTIAL DAMANGES, or LOST PROFITS(even if the possibility of such damages is known) that result directly or indirectly to you or your pregnancy from the us or inability to use the application or its associated website and/or any other web sites which are linked to site or that result directly or indirectly from mistakes, omissions, interruptions, deletion of files, viruses, errors, defects, or any other failure of performance, communications failure, theft, destruction or unauthorized uses.Informational content or suggestions contained in the application do not necessarily represent the opinions of BRIGHTWATER MEDICAL CENTER.You expressly agree that the entire risk to the quality and performance of the products and the accuracy or completeness of the content is assumed solely by you the user.\n" +
            "\n9. INDEMNIFICATION\n" +
            "\nYou agree that you will, at your expense, defend, indemnify, and hold harmless BRIGHTWATER MEDICAL CENTER and its affiliates, officers, directors, employees, agents, and attorneys from and against any and all claims, demands, liabilities, costs, expenses (including attorney’s fees), losses, damages, judgments, or settlements arising or resulting from(a) any claims, demands, actions, and other proceedings by any party, including any third party, arising out of or relating to this Agreement; (b) your use of the application and Software; (c) your use of any third party’s services or products; (d) your collection, distribution, dissemination, sharing, use, or sale of information provided to Service Providers; (e) your violation of any local, state, federal, or international laws or breaches of this Agreement; and (f) any act or omission by you or your agents, employees, or independent contractors for any services agreed to be performed by any third party.   " +
            "\n\n10. TERMINATION\n\n" +
            "This Agreement and User’s access to BRIGHTWATER MEDICAL CENTER’ Services and website will terminate immediately without notice from BRIGHTWATER MEDICAL CENTER if User fails to comply with any provision of this Agreement.BRIGHTWATER MEDICAL CENTER reserves the right to terminate this Agreement and to refuse, restrict, or discontinue service or access to the application and the Services for any reason, including, but not limited to, discovery that any information provided by a User in the account registration process is, at any time, untrue, inaccurate, or incomplete or if a User otherwise fails to comply with the terms of this Agreement or any licenses or other agreements that the User has with BRIGHTWATER MEDICAL CENTER to use the Services.";

      // FontHelper.OpenSansSemiBold is given the activity's AssetManager so it can read the font
      // from the app's assets. The same call styles the title below, so both views use one
      // typeface.
      termsOfUse.Typeface = FontHelper.OpenSansSemiBold(Assets);

      // Only the toolbar is checked for null. If the layout has no toolbar view, none of the
      // action bar setup or title text below is applied.
      if (toolbar != null)
      {
        // SetSupportActionBar must come before the SupportActionBar calls that follow. Until the
        // Toolbar is installed as the AppCompat action bar, those calls would not affect it.
        SetSupportActionBar(toolbar);
        // The built-in up arrow and home button are both disabled, so the back image is the only
        // toolbar control for leaving the screen.
        SupportActionBar.SetDisplayHomeAsUpEnabled(false);
        SupportActionBar.SetHomeButtonEnabled(false);
        // The action bar's own title is set to empty so it does not appear alongside the text
        // placed in mTitle.
        SupportActionBar.Title = "";
        mTitle.Text = "About Brightwater";
        mTitle.Typeface = FontHelper.OpenSansSemiBold(Assets);
      }
    }

    /// <summary>
    /// Configure relies on backImg already having been found in OnCreate. If it ran twice without
    /// Deconfigure in between, the handler would be attached twice, and one tap would call Finish
    /// twice.
    /// </summary>
    protected override void Configure()
    {
      backImg.Click += BackClicked;
    }

    /// <summary>
    /// Deconfigure removes exactly the handler Configure added. C# event removal needs the same
    /// method group, so BackClicked must stay the single subscribed handler.
    /// </summary>
    protected override void Deconfigure()
    {
      backImg.Click -= BackClicked;
    }

    /// <summary>
    /// BackClicked and OnBackPressed do the same two steps, so changing the exit animation means
    /// editing both places.
    /// </summary>
    void BackClicked(object sender, EventArgs e)
    {
      Finish();
      // OverridePendingTransition must run right after Finish to replace the default exit
      // animation. Sliding in from the left and out to the right makes leaving look like backward
      // navigation.
      OverridePendingTransition(Resource.Animation.abc_slide_in_left, Resource.Animation.abc_slide_out_right);
    }

    /// <summary>
    /// The base OnBackPressed is not called, so the system back key takes this path instead of the
    /// default one. This keeps its animation the same as the on-screen back image.
    /// </summary>
    public override void OnBackPressed()
    {
      Finish();
      OverridePendingTransition(Resource.Animation.abc_slide_in_left, Resource.Animation.abc_slide_out_right);
    }
  }
}

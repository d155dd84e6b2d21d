/// <summary>
/// Declares eleven enums at global scope, each on one line except ScreenButton, which spans two.
/// None sets explicit values, so each member's number is its zero-based position, and inserting or
/// reordering members shifts every later value.
/// </summary>
public enum PopupOption{yeah,nope,rmvads,settings,sound,music,vibration,lang,tren,restore,nextround,cheers,deserveit,takeit,guide,invt,sakink,sinirboz}
public enum ayar{Ses,Muzik,Titresim,SatinAlim,GeriGetirme,Dil,Yardim}
public enum Channel{art,program,music,tapon}
/// <summary>
/// Numbering continues across the line break, so NewPlayOn is 11 and GameShareOnActive is 20.
/// </summary>
public enum ScreenButton{FacebookOn,FacebookOnActive,EmailOn,EmailOnActive,CommentOn,CommentOnActive,CongratsOn,CongratsOnActive,gizli,NextLevelOn,NextLevelOnActive,
			NewPlayOn,NewPlayOnActive,FibOn,fiba,AdOn,AdOnActive,LikeFacebookOn,LikeFacebookOnActive,GameShareOn,GameShareOnActive}
public enum EffectKind{Scale,Renk,None}
public enum islemler{AnaMenu,Devam,Yenile}
public enum platforms{iOS,Android}
public enum PopupId{FacebookClose,fbce,FacebookCheck,FacebookEnter,FacebookEnterEnabled,FacebookEnterHelp,oyver,GameEnabled,GameHelp,NewSelection,Look,LookMenu,Exit,Home,Yes}
public enum MessageKind{soon,records,best,longer,Feature0,Feature1,Feature2,Convergence,Hearts,Leaderboard,achvm,CommunityFacebook,arkn}
public enum PlatformFeature{GC,Skor,Face,Basarim,FbPaylas}
/// <summary>
/// YesPlayUpdate, YesStoreUpdate and YesPlayStore are 7, 8 and 9.
/// </summary>
public enum ResultAction{again,quit,res,cont,home,fbs,quick,YesPlayUpdate,YesStoreUpdate,YesPlayStore}

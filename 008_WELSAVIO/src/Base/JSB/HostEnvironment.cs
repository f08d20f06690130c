/*
 * Builds one fixed table of named settings the first time the type is used. The table holds a
 * debug flag, a version string, a client fingerprint, the startup folder, the server base from
 * AppConfig, and 163 endpoint addresses, each made by appending a path to that base. Each
 * HostEnvironment copies any caller-supplied entries and then that table into its own Properties
 * dictionary. The shared Instance is built from the table alone. Lookups return the value as JSON
 * text (GetProperty), as ToString() (GetPropertyNoSerialize), or the whole key list as JSON
 * (PropertyKeys); both single-key lookups return null for an unknown key.
 */
using System.Collections.Generic;
using SYNETOR.Infrastructure.Collections;
using SYNETOR.Infrastructure.Json;
using WELSAVIO.Base.Util;
using System.Windows.Forms;

namespace WELSAVIO.Base.JSB
{
    /// <summary>
    /// Each instance owns a separate Properties dictionary, while DefaultProperties is one
    /// dictionary shared by all of them.
    /// </summary>
    public class HostEnvironment
    {
        /// <summary>
        /// Filled only inside the static constructor. The field reference is readonly but the
        /// dictionary itself stays mutable, so an entry added to it later reaches only instances
        /// created after that.
        /// </summary>
        public static readonly Dictionary<string, object> DefaultProperties;
        /// <summary>
        /// Its contents come only from DefaultProperties, because it is constructed with null.
        /// </summary>
        public static readonly HostEnvironment Instance;
        /// <summary>
        /// Public and mutable, so code holding an instance can add or change entries directly. The
        /// lookup methods read whatever is here at the moment they are called.
        /// </summary>
        public readonly Dictionary<string, object> Properties = new Dictionary<string, object>();
        /// <summary>
        /// Runs once, before the first use of any static member or the first instance. A repeated
        /// key would make Add throw, and any exception here, including one from NativeUtils or
        /// AppConfig, makes every later use of the type fail with TypeInitializationException.
        /// </summary>
        static HostEnvironment()
        {
            DefaultProperties = new Dictionary<string, object>();
            // The flag is a local set to false, so the "Debug" entry from this table is always
            // false.
            bool isDebug = false;
            DefaultProperties.Add("Debug", isDebug);
            // Stored as a string, not a number, so it passes through the lookups as text.
            DefaultProperties.Add("AppVersion", "3.63");
            // Computed once, when the type is loaded, and the same value is then shared by every
            // instance.
            DefaultProperties.Add("ClientFingerprint", NativeUtils.GetClientFingerprint());
            // Every endpoint below is this base with a path joined by plain concatenation, with no
            // separator handling. If the base were S, "login" would become S/api/user/login, and a
            // base ending in a slash would produce a double slash.
            var server = AppConfig.GetServer();

            // Application.StartupPath is the folder that holds the running executable.
            DefaultProperties.Add("appStartupPath", Application .StartupPath);
            DefaultProperties.Add("server", server);
            // Account endpoints: login, registration, password recovery and change, SMS sending,
            // online count, subject list, profile and user-info queries, and leaving a class.
            DefaultProperties.Add("login", server + "/api/user/login");
            DefaultProperties.Add("register", server + "/api/user/register");
            DefaultProperties.Add("retrievePassword", server + "/api/user/backPwd");
            DefaultProperties.Add("sendSms", server + "/api/user/sendSms");
            DefaultProperties.Add("getOnlineNum", server + "/api/user/onlineSum");
            DefaultProperties.Add("queryAllSubject", server + "/api/subject/queryAllSubjectWithType");
            DefaultProperties.Add("updateUserInfo", server + "/api/user/updateUserInfo");
            DefaultProperties.Add("queryAllUserInfo", server + "/api/user/userAllInfo");
            DefaultProperties.Add("queryUserInfo", server + "/api/user/userInfo");
            DefaultProperties.Add("quitClass", server + "/api/user/quitClass");
            DefaultProperties.Add("editProfile", server + "/api/user/editUser");
            DefaultProperties.Add("updatePassword", server + "/api/user/updateuserPwd");
            // Message and feedback endpoints. getUnreadMessage further down also uses the message
            // route.
            DefaultProperties.Add("sysMsgList", server + "/api/message/allSysMsm");
            DefaultProperties.Add("sysMsgDetail", server + "/api/message/queryMessage");
            DefaultProperties.Add("feedback", server + "/api/feedback/saveFeedback");
            // Saving, reading and cancelling a reply state all sit under the paper route.
            DefaultProperties.Add("saveReplyState", server + "/api/paper/saveReplyState");
            DefaultProperties.Add("getReplyState", server + "/api/paper/getReplyState");
            DefaultProperties.Add("cancelReplyState", server + "/api/paper/cancelReplyState");
            // Real-exam bank: list, score record, record history, paper detail, start and save.
            // trueExamItemScoreRecord is the one entry in this group that points at the
            // simulationtest route.
            DefaultProperties.Add("trueExamQuestionBankList", server + "/api/trueexamquestionbank/queryPaper");
            DefaultProperties.Add("trueExamItemScoreRecord", server + "/api/simulationtest/itemScore");
            DefaultProperties.Add("trueExamQuestionRecord", server + "/api/trueexamquestionbank/queryPaperRecord");
            DefaultProperties.Add("getPaperDetails", server + "/api/trueexamquestionbank/getPaper");
            DefaultProperties.Add("startTrueExam", server + "/api/trueexamquestionbank/saveUserPaper");
            DefaultProperties.Add("saveTrueExam", server + "/api/trueexamquestionbank/saveUserPagerScore");
            // The practice-mode groups share one shape: queryPaper for the list, getPaper for the
            // detail, saveUserPaper to start, saveUserPagerScore to save and queryPaperRecord for
            // history. The shape is used here for highSpeedBrushProblem, then for
            // speciallytrained, tetPredictions and homeworkafterclass.
            DefaultProperties.Add("highSpeed", server + "/api/highSpeedBrushProblem/queryPaper");
            DefaultProperties.Add("highSpeedGetPaperDetails", server + "/api/highSpeedBrushProblem/getPaper");
            DefaultProperties.Add("startHighSpeed", server + "/api/highSpeedBrushProblem/saveUserPaper");
            DefaultProperties.Add("saveHighSpeed", server + "/api/highSpeedBrushProblem/saveUserPagerScore");
            DefaultProperties.Add("exerciseQuestionRecord", server + "/api/highSpeedBrushProblem/queryPaperRecord");
            DefaultProperties.Add("specialPaperList", server + "/api/speciallytrained/queryPaper");
            DefaultProperties.Add("getSpecialPaperDetails", server + "/api/speciallytrained/getPaper");
            DefaultProperties.Add("startSpecial", server + "/api/speciallytrained/saveUserPaper");
            DefaultProperties.Add("saveSpecial", server + "/api/speciallytrained/saveUserPagerScore");
            DefaultProperties.Add("specialRecordDetail", server + "/api/speciallytrained/queryPaperRecord");
            // The exam-point video lookup lives under the speciallytrained route, not under
            // videoClass.
            DefaultProperties.Add("getExamPointVideo", server + "/api/speciallytrained/queryVideo");
            // Video-course packages, teacher lists, video lists, order creation, and the two
            // payment endpoints under the orderPay route.
            DefaultProperties.Add("videoClassPackageList", server + "/api/videoClass/queryallPackage");
            DefaultProperties.Add("videoPackageInfo", server + "/api/package/packageInfo");
            DefaultProperties.Add("videoClassTeacherList", server + "/api/videoClass/teacherList");
            DefaultProperties.Add("purchasedVideoClassTeacherList", server + "/api/videoClass/purchasedVideoTeacherList");
            DefaultProperties.Add("videoClassVideoList", server + "/api/videoClass/videoList");
            DefaultProperties.Add("videoClassGenerateOrder", server + "/api/videoClass/packageBuy");
            DefaultProperties.Add("videoClassPayAliPay", server + "/api/orderPay/alipay");
            DefaultProperties.Add("videoClassPayWeChat", server + "/api/orderPay/weixin");
            DefaultProperties.Add("examPredictionList", server + "/api/tetPredictions/queryPaper");
            DefaultProperties.Add("examPredicationGetPaperDetail", server + "/api/tetPredictions/getPaper");
            DefaultProperties.Add("startExamPredication", server + "/api/tetPredictions/saveUserPaper");
            DefaultProperties.Add("saveExamPredication", server + "/api/tetPredictions/saveUserPagerScore");
            DefaultProperties.Add("examPredicationLogList", server + "/api/tetPredictions/queryPaperRecord");
            DefaultProperties.Add("homeworkList", server + "/api/homeworkafterclass/queryPaper");
            // The playback progress, start and end reports sit among the homework entries but use
            // the videoClass route.
            DefaultProperties.Add("uploadVideoPlaybackProgress", server + "/api/videoClass/userVideo");
            DefaultProperties.Add("uploadVideoPlaybackEnded", server + "/api/videoClass/userVideoEnded");
            DefaultProperties.Add("uploadVideoPlaybackStarted", server + "/api/videoClass/userVideoStarted");
            DefaultProperties.Add("startHomework", server + "/api/homeworkafterclass/saveUserPaper");
            DefaultProperties.Add("homeworkGetPaperDetail", server + "/api/homeworkafterclass/getPaper");
            DefaultProperties.Add("homeworkPaperRecordList", server + "/api/homeworkafterclass/queryPaperRecord");
            // Returns records for every member of a class, while the previous key returns the
            // per-user record list.
            DefaultProperties.Add("classHomeworkPaperRecordList", server + "/api/homeworkafterclass/queryClassAllMemberRecord");
            DefaultProperties.Add("saveHomework", server + "/api/homeworkafterclass/saveUserPagerScore");
            // Text and video analysis endpoints, with one txtAnalyze and videoAnalyze pair per
            // question source.
            DefaultProperties.Add("realExamTextAnalyze", server + "/api/trueexamquestionbank/txtAnalyze");
            DefaultProperties.Add("realExamVideoAnalyze", server + "/api/trueexamquestionbank/videoAnalyze");
            DefaultProperties.Add("examPointTextAnalyze", server + "/api/speciallytrained/txtAnalyze");
            DefaultProperties.Add("examPointVideoAnalyze", server + "/api/speciallytrained/videoAnalyze");
            DefaultProperties.Add("highSpeedTextAnalyze", server + "/api/highSpeedBrushProblem/txtAnalyze");
            DefaultProperties.Add("highSpeedVideoAnalyze", server + "/api/highSpeedBrushProblem/videoAnalyze");
            DefaultProperties.Add("examPredicationTextAnalyze", server + "/api/tetPredictions/txtAnalyze");
            DefaultProperties.Add("examPredicationVideoAnalyze", server + "/api/tetPredictions/videoAnalyze");
            DefaultProperties.Add("homeworkTextAnalyze", server + "/api/homeworkafterclass/txtAnalyze");
            DefaultProperties.Add("homeworkVideoAnalyze", server + "/api/homeworkafterclass/videoAnalyze");
            DefaultProperties.Add("experiencePaper", server + "/api/experience/queryPaper");
            // Keys prefixed tm cover the teacher side: published and pending homework, classes and
            // students, exports, reminders, the item library and exam management.
            DefaultProperties.Add("tmPublishedHomework", server + "/api/homework/releaseTastList");
            // This key and the next resolve to the same deltast URL, so changing that route means
            // updating both lines.
            DefaultProperties.Add("tmDeletePublishedHomework", server + "/api/homework/deltast");
            DefaultProperties.Add("tmDeleteWaitingPublishedHomework", server + "/api/homework/deltast");
            DefaultProperties.Add("tmQueryHomework", server + "/api/homework/queryHomework");
            DefaultProperties.Add("tmQueryHomeworkPapers", server + "/api/homework/getPapers");
            DefaultProperties.Add("tmHomeworkSavePapers", server + "/api/homework/savePapers");
            DefaultProperties.Add("tmQueryClassList", server + "/api/class/queryTeachingClassList");
            DefaultProperties.Add("tmSaveClass", server + "/api/class/saveClass");
            DefaultProperties.Add("tmGetClassUserInfo", server + "/api/class/getClassUserInfo");
            DefaultProperties.Add("tmModifyStudentInfo", server + "/api/class/modifyClassUserInfo");
            DefaultProperties.Add("tmDelClass", server + "/api/class/delClass");
            DefaultProperties.Add("tmStudentList", server + "/api/class/classStudentList");
            DefaultProperties.Add("tmIsJoinClass", server + "/api/class/studentIsJoinClass");
            DefaultProperties.Add("tmRemoveStudentFromClass", server + "/api/class/removeFromClassUser");
            DefaultProperties.Add("tmAddStudentToClass", server + "/api/class/addStudentToClass");
            // A spreadsheet template served from the page area rather than an API path. The two
            // item-library templates further down follow the same pattern.
            DefaultProperties.Add("tmBatchImportStudentFileOpTemplate", server + "/page/itemFile/userClassImport.xlsx");
            DefaultProperties.Add("tmBatchImportStudentList", server + "/api/class/updateUserClassXls");
            DefaultProperties.Add("tmExportExamList", server + "/api/class/exportclassTestList");
            DefaultProperties.Add("tmExportHomeworkList", server + "/api/class/exportclasshomeworkList");
            DefaultProperties.Add("tmHomeworkPassList", server + "/api/class/classUserHomeworkThrough");
            DefaultProperties.Add("tmExportHomeworkPassList", server + "/api/class/exportClassUserHomeworkThrough");
            DefaultProperties.Add("tmMakeUpHomework", server + "/api/class/fllHomework");
            DefaultProperties.Add("tmSendCompleteHomeworkAlert", server + "/api/class/remindHomework");
            DefaultProperties.Add("tmUserHomeworkDetails", server + "/api/class/userHomeWorkDetail");
            DefaultProperties.Add("tmExportUserHomeworkDetails", server + "/api/class/exportUserHomeWorkDetail");
            DefaultProperties.Add("tmExamPassList", server + "/api/class/classUserTestThrough");
            DefaultProperties.Add("tmExportExamPassList", server + "/api/class/exportClassUserTestThrough");
            DefaultProperties.Add("tmPaperList", server + "/api/class/classDetailPaperData");
            DefaultProperties.Add("tmSendCompleteTestAlert", server + "/api/class/remindTest");
            DefaultProperties.Add("tmUserExamDetails", server + "/api/class/useTestDetail");
            DefaultProperties.Add("tmExportUserExamDetails", server + "/api/class/exportUseTestDetail");
            // The user exam-list export and homework-list export share one URL.
            DefaultProperties.Add("tmExportUserExamList", server + "/api/class/exportUserTestAndHomeWorkList");
            DefaultProperties.Add("tmExportUserHomeworkList", server + "/api/class/exportUserTestAndHomeWorkList");
            DefaultProperties.Add("tmMakeUpExam", server + "/api/class/makeUpexam");
            DefaultProperties.Add("tmExportStudentList", server + "/api/class/uploadUserClass");
            DefaultProperties.Add("tmClassDetail", server + "/api/class/classDetail");
            DefaultProperties.Add("tmTeacherList", server + "/api/class/teacherList");
            DefaultProperties.Add("tmQueryExamPaperList", server + "/api/exammanage/queryExam");
            DefaultProperties.Add("tmStudentHomeworkDetails", server + "/api/class/classStudentHomeworkDetails");
            DefaultProperties.Add("tmStudentExamDetails", server + "/api/class/classStudentExamDetails");
            DefaultProperties.Add("tmUpdateClass", server + "/api/class/updateClass");
            DefaultProperties.Add("tmExportClassList", server + "/api/class/uploadClass");
            DefaultProperties.Add("tmQueryItemLibrary", server + "/api/itemLibray/queryItemLibrary");
            DefaultProperties.Add("tmSaveChooseItem", server + "/api/itemLibray/saveChooseItem");
            // tmUploadQuestionMarkFile and tmUploadQuestionResource both resolve to the
            // uploadResourceFile URL.
            DefaultProperties.Add("tmUploadQuestionMarkFile", server + "/api/itemLibray/uploadResourceFile");
            DefaultProperties.Add("tmLoadKsStateList", server + "/api/exammanage/queryExamStateList");
            DefaultProperties.Add("tmUploadQuestionResource", server + "/api/itemLibray/uploadResourceFile");
            DefaultProperties.Add("tmSaveFileOpItem", server + "/api/itemLibray/saveOptItem");
            DefaultProperties.Add("tmDelLibraryItem", server + "/api/itemLibray/delItem");
            DefaultProperties.Add("tmLibraryObjectiveTemplate", server + "/page/itemFile/itemFile.xlsx");
            DefaultProperties.Add("tmLibraryFileOpTemplate", server + "/page/itemFile/itemoptFile.xlsx");
            DefaultProperties.Add("tmLibrarySaveObjective", server + "/api/itemLibray/uploadItemXls");
            DefaultProperties.Add("tmLibraryUploadResourcePackage", server + "/api/upload/uploadItemFile");
            DefaultProperties.Add("tmLibrarySaveFileOp", server + "/api/itemLibray/uploadOptItem");
            DefaultProperties.Add("tmDeleteHomework", server + "/api/homework/delHomeWork");
            DefaultProperties.Add("tmIsExistsSameNameHomeworkPaperInInst", server + "/api/homework/isExistsSameNameHomeworkPaperInInst");
            DefaultProperties.Add("tmGetNotQuitClassStudentList", server + "/api/homework/getNotQuitClassStudentList");
            DefaultProperties.Add("tmAddHomeworkToWaitingRelease", server + "/api/homework/addTastRelease");
            DefaultProperties.Add("tmPublishHomework", server + "/api/homework/release");
            DefaultProperties.Add("tmQueryTestPapers", server + "/api/exammanage/getPapers");
            DefaultProperties.Add("tmSaveTestPapers", server + "/api/exammanage/savePapers");
            DefaultProperties.Add("tmIsExistsSameExamPaperInInst", server + "/api/exammanage/isExistsSameExamPaperInInst");
            DefaultProperties.Add("tmDelTestPapers", server + "/api/exammanage/delExam");
            DefaultProperties.Add("tmReleaseTestExam", server + "/api/exammanage/release");
            DefaultProperties.Add("tmReleasedTestExamList", server + "/api/exammanage/releaseTestList");
            DefaultProperties.Add("tmExportReleasedTestExamList", server + "/api/exammanage/exportReleasedTestList");
            DefaultProperties.Add("tmDeleteReleasedTestExam", server + "/api/exammanage/deltest");
            // Simulation-test flow: login, paper by notice id, start, saving records, scoring
            // overview, analysis, finish and delay.
            DefaultProperties.Add("simulationTestLogin", server + "/api/simulationtest/examLogin");
            DefaultProperties.Add("simulationTestPaper", server + "/api/simulationtest/queryExamPaperByNoticeId");
            DefaultProperties.Add("simulationTestStart", server + "/api/simulationtest/saveUserPapar");
            DefaultProperties.Add("simulationTestSave", server + "/api/simulationtest/saveUserPaperRecord");
            // simulationTestScoringOverview, simulationTestLastState and paperScoringRecord all
            // resolve to the same lastScore URL.
            DefaultProperties.Add("simulationTestScoringOverview", server + "/api/simulationtest/lastScore");
            DefaultProperties.Add("simulationTestTextAnalyze", server + "/api/simulationtest/txtAnalyze");
            DefaultProperties.Add("simulationTestVideoAnalyze", server + "/api/simulationtest/videoAnalyze");
            DefaultProperties.Add("simulationTestFinish", server + "/api/simulationtest/endTest");
            DefaultProperties.Add("simulationTestDelay", server + "/api/simulationtest/delayTest");
            DefaultProperties.Add("simulationTestLastState", server + "/api/simulationtest/lastScore");
            DefaultProperties.Add("paperScoringRecord", server + "/api/simulationtest/lastScore");
            // Resource upload and hand-in go through the real-exam route.
            DefaultProperties.Add("uploadResource", server + "/api/trueexamquestionbank/resourceFile");
            DefaultProperties.Add("completeReply", server + "/api/trueexamquestionbank/hand");
            DefaultProperties.Add("simplulationExamList", server + "/api/simulationtest/queryPaper");
            DefaultProperties.Add("getUnreadMessage", server + "/api/message/unreadSMS");
            // This entry is a page address, not an API call.
            DefaultProperties.Add("purchaseLicense", server + "/page/agreement.html");
            DefaultProperties.Add("queryOrderStatus", server + "/api/videoClass/queryOrderStatus");
            DefaultProperties.Add("completeUserInfo", server + "/api/videoClass/perfectUser");
            DefaultProperties.Add("myVideoCourse", server + "/api/videoClass/myVideoCourse");
            DefaultProperties.Add("purchasedVideoList", server + "/api/videoClass/myVideoCourseVideoList");
            DefaultProperties.Add("areaList", server + "/api/videoClass/areaList");
            // Function-unlock table, unlock request, its two payment endpoints and order-status
            // polling.
            DefaultProperties.Add("functionUnlockList", server + "/api/package/packgageTable");
            DefaultProperties.Add("unlockPackage", server + "/api/TempalteUnlockRecord/templateUnlock");
            DefaultProperties.Add("orderPackageByAliPay", server + "/api/TempalteUnlockRecord/alipay");
            DefaultProperties.Add("orderPackageByWeChat", server + "/api/TempalteUnlockRecord/weixin");
            DefaultProperties.Add("queryPackageOrderStatus", server + "/api/TempalteUnlockRecord/queryOrderStatus");
            DefaultProperties.Add("checkUpdate", server + "/api/user/sysversion");
            DefaultProperties.Add("registerResource", server + "/api/trueexamquestionbank/loadResource");
            // Must stay last. The constructor copies DefaultProperties, so creating Instance any
            // earlier would copy an incomplete table and miss every entry added after it.
            Instance = new HostEnvironment(null);
        }
        /// <summary>
        /// properties may be null, and then only the defaults are copied.
        /// </summary>
        public HostEnvironment(IDictionary<string, object> properties)
        {
            // Caller entries go in first and the defaults second. Both land in this instance's own
            // dictionary, so later edits to Properties leave DefaultProperties unchanged.
            if (properties != null)
            {
                Properties.AddRange(properties);
            }
            Properties.AddRange(DefaultProperties);
        }
        /// <summary>
        /// Returns null for an unknown key instead of throwing. Otherwise the stored object goes
        /// through JsonUtils.Serialize, so callers get JSON text even for plain strings and
        /// booleans.
        /// </summary>
        public string GetProperty(string key)
        {
            if (!Properties.ContainsKey(key))
            {
                return null;
            }
            return JsonUtils.Serialize(Properties[key]);
        }
        /// <summary>
        /// Follows the same null rule as GetProperty but returns ToString(). A string comes back
        /// unchanged, and the Debug flag comes back as "False" rather than as JSON.
        /// </summary>
        public string GetPropertyNoSerialize(string key)
        {
            if (!Properties.ContainsKey(key))
            {
                return null;
            }
            return Properties[key].ToString();
        }
        /// <summary>
        /// Lists every key in this instance, defaults and caller-supplied alike, serialized as
        /// JSON.
        /// </summary>
        public string PropertyKeys()
        {
            return JsonUtils.Serialize(Properties.Keys);
        }
    }
}

/*
 * Central list of the HTML page paths that the application opens, each returned by its own method
 * so that callers such as HomeworkPreviewEngine can pass it to WebForm. Every path is
 * application-relative and sits under /Resource/html. The regions only loosely follow the folders,
 * and several pages sit outside the folder their region suggests. All members are instance methods
 * reached through Instance, except ModalDialog, which is static.
 */
namespace WELSAVIO.Business
{
    public class Pages
    {
        /// <summary>
        /// The class holds no state, so this one shared object serves every caller.
        /// </summary>
        public static readonly Pages Instance=new Pages();

        #region video-explanation 

        public string VideoClassTryStandalone()
        {
            // Trial page opened on its own, kept apart from VideoClassTry.
            return @"/Resource/html/video-class/try-standalone.html";
        }
        #endregion

        #region explanation 

        public string ExplanationFileOpScoringDetail()
        {
            // Scoring detail page for file-operation questions in the explanation section.
            return @"/Resource/html/explanation/explanation-file-op-scoring-detail.html";
        }

        public string ExplanationMain()
        {
            // Entry page of the explanation section.
            return @"/Resource/html/explanation/explanation-main.html";
        }

        #endregion

        #region common

        public string TextAnalyze()
        {
            // Shared text-analysis page; the real exam bank has its own page in
            // RealExamQuestionBankTextAnalyze.
            return @"/Resource/html/common/text-analyze.html";
        }

        public string VideoAnalyze()
        {
            // Shared video-analysis page; the real exam bank has its own page in
            // RealExamQuestionBankVideoAnalyze.
            return @"/Resource/html/common/video-analyze.html";
        }

        public static string ModalDialog()
        {
            // Static, so callers use Pages.ModalDialog() without Instance; the file sits directly
            // under html, not under common.
            return @"/Resource/html/native-modal.html";
        }

        public string KsTimeTip()
        {
            // Sits directly under html, although it is grouped in the common region.
            return @"/Resource/html/ks-time-tip.html";
        }
        public string VideoClassBuy()
        {
            // Purchase page in the video-class folder.
            return @"/Resource/html/video-class/buy.html";
        }
        public string VideoClassTry()
        {
            // Trial page shown inside the normal flow, unlike VideoClassTryStandalone.
            return @"/Resource/html/video-class/try.html";
        }


        public string VideoClassPurchaseLicense()
        {
            // Licence purchase step in the video-class folder.
            return @"/Resource/html/video-class/purchase-license.html";
        }

        public string VideoClassPurchasedUserInfo()
        {
            // Shows the user info of a purchase.
            return @"/Resource/html/video-class/purchased-user-info.html";
        }
        public string VideoClassPurchasedVideos()
        {
            // Lists the videos that have been bought.
            return @"/Resource/html/video-class/purchased-videos.html";
        }
        #endregion

        #region account
        public string Index()
        {
            // Top-level index page directly under html, grouped here with the account pages.
            return @"/Resource/html/index.html";
        }
        public string Register()
        {
            // Account pages live in the account folder.
            return @"/Resource/html/account/register.html";
        }
        public string RetrievePassword()
        {
            // Multi-word account file names here use underscores, while most other pages use
            // hyphens.
            return @"/Resource/html/account/retrieve_password.html";
        }
        public string Login()
        {
            // Account login page, separate from ExperienceLogin and SimulationLogin.
            return @"/Resource/html/account/login.html";
        }


        public string Profile()
        {
            // Read-only profile page; EditProfile returns the editable form.
            return @"/Resource/html/account/profile.html";
        }

        public string EditProfile()
        {
            // Editable profile form.
            return @"/Resource/html/account/edit_profile.html";
        }

        public string Report()
        {
            // Sits directly under html, not under account, despite its region.
            return @"/Resource/html/report.html";
        }
        public string PrevFileScoringDetail()
        {
            // Earlier file-operation scoring detail; the file is in the common folder.
            return @"/Resource/html/common/prev-file-op-scoring-detail.html";
        }
        public string PrevChoiceScoringDetail()
        {
            // Earlier choice scoring detail, also in the common folder.
            return @"/Resource/html/common/prev-choice-scoring-detail.html";
        }
        #endregion

        #region experience

        public string ExperienceLogin()
        {
            // Login page for experience mode.
            return @"/Resource/html/experience/login.html";
        }

        public string ExperienceMain()
        {
            // Main page for experience mode.
            return @"/Resource/html/experience/main.html";
        }


        public string ExperienceExit()
        {
            // Uses the same file name as SimulationExit, but in the experience folder.
            return @"/Resource/html/experience/exam-exit.html";
        }

        #endregion

        #region simulation

        public string SimulationLogin()
        {
            // Login page for simulation mode.
            return @"/Resource/html/simulation/login.html";
        }

        public string VideoClassChoiceTeacher()
        {
            // Lives in the video-class folder even though it is grouped with simulation.
            return @"/Resource/html/video-class/choice-teacher.html";
        }

        public string SimulationMain()
        {
            // Main page for simulation mode.
            return @"/Resource/html/simulation/main.html";
        }


        public string SimulationAppNotCloseTip()
        {
            // Simulation's own copy; AppNotCloseTip returns a top-level page with the same file
            // name.
            return @"/Resource/html/simulation/app-not-close-tip.html";
        }
        public string SimulationAnswerFileNotExistsTip()
        {
            // Simulation's own copy; AnswerFileNotExistsTip returns a top-level page with the same
            // file name.
            return @"/Resource/html/simulation/answer-file-not-exists-tip.html";
        }

        public string SimulationExit()
        {
            // Exit page for simulation mode.
            return @"/Resource/html/simulation/exam-exit.html";
        }

        public string SimulationScoringSum()
        {
            // Score summary page for simulation mode.
            return @"/Resource/html/simulation/exam-scoring-sum.html";
        }
        public string SimulationChoiceFinish()
        {
            // A separate file from exam-finish.html, which SimulationFinish returns.
            return @"/Resource/html/simulation/exam-choice-finish.html";
        }
        public string SimulationFinish()
        {
            // Finish page for the whole simulation exam.
            return @"/Resource/html/simulation/exam-finish.html";
        }

        public string SimulationChoice()
        {
            // The file is named reply-choice, not after the method.
            return @"/Resource/html/simulation/reply-choice.html";
        }

        public string SimulationProgress()
        {
            // Progress page for simulation mode.
            return @"/Resource/html/simulation/exam-progress.html";
        }
        public string SubjectChoice()
        {
            // Lives in the account folder even though it is grouped with simulation.
            return @"/Resource/html/account/subject-choice.html";
        }
        #endregion

        #region teaching-management

        public string AddItem()
        {
            // Page for adding a question item.
            return @"/Resource/html/teaching-management/add-item.html";
        }

        // 课后作业开始页面
        public string HomeworkMain()
        {
            // Lives in after-class, not teaching-management.
            return @"/Resource/html/after-class/home-work-main.html";
        }

        public string HomeworkExplanationMain()
        {
            // The folder segment must match the resource folder on disk exactly as written.
            return @"/Resource/html/homewor-explanation/home-work-explanation-main.html";
        }

        public string HomeworkScoringSum()
        {
            // Score summary page for homework.
            return @"/Resource/html/after-class/homework-scoring-sum.html";
        }

        public string PreviewMain()
        {
            // HomeworkPreviewEngine opens this as its enter page.
            return @"/Resource/html/teaching-management/homework/preview/preview-main.html";
        }

        //课堂管理-试卷预测-记录页面
        public string ExamPredicationLogList()
        {
            // Log page for exam predictions.
            return @"/Resource/html/exam-predication/exam-predication-log.html";
        }

        //课堂管理-试卷预测
        public string ExamPredicationMain()
        {
            // Main page for exam predictions.
            return @"/Resource/html/exam-predication/exam-predication-main.html";
        }
        //选择题页面 
        public string ExamPredicationChoiceQuestion()
        {
            // Choice question page for exam predictions.
            return @"/Resource/html/exam-predication/exam-predication-choice-question.html";
        }
        #endregion

        #region Exam-Point

        public string ExamPointLog()
        {
            // Exam-point pages all sit in the exam-point folder.
            return @"/Resource/html/exam-point/exam-point-log.html";
        }

        public string ExamPointVideo()
        {
            // Video page for exam points.
            return @"/Resource/html/exam-point/exam-point-video.html";
        }
        public string ExamWindowsBasic()
        {
            // Exam-point page for basic Windows questions.
            return @"/Resource/html/exam-point/exam-point-windows-basic.html";
        }
        public string ExamInternetBasic()
        {
            // Exam-point page for basic Internet questions.
            return @"/Resource/html/exam-point/exam-point-internet-basic.html";
        }

        public string ExamPointWordProcess()
        {
            // Exam-point page for word-processing questions.
            return @"/Resource/html/exam-point/exam-point-word-process.html";
        }

        public string ExamPointExcel()
        {
            // Exam-point page for Excel questions.
            return @"/Resource/html/exam-point/exam-point-excel.html";
        }

        public string ExamPointPPT()
        {
            // Exam-point page for PPT questions.
            return @"/Resource/html/exam-point/exam-point-ppt.html";
        }

        public string ExamPointChoiceQuestion()
        {
            // Choice question page for exam points.
            return @"/Resource/html/exam-point/exam-point-choice-question.html";
        }
        #endregion

        #region exercises

        public string ExercisesLog()
        {
            // Exercise pages mirror the exam-point set, but in the exercises folder.
            return @"/Resource/html/exercises/exercises-log.html";
        }

        public string ExercisesWindowsBasic()
        {
            // Exercise page for basic Windows questions.
            return @"/Resource/html/exercises/exercises-windows-basic.html";
        }

        public string ExercisesInternetBasic()
        {
            // Exercise page for basic Internet questions.
            return @"/Resource/html/exercises/exercises-internet-basic.html";
        }
        public string ExercisesWordProcess()
        {
            // Exercise page for word-processing questions.
            return @"/Resource/html/exercises/exercises-word-process.html";
        }
        public string ExercisesExcel()
        {
            // Exercise page for Excel questions.
            return @"/Resource/html/exercises/exercises-excel.html";
        }
        public string ExercisesPPT()
        {
            // Exercise page for PPT questions.
            return @"/Resource/html/exercises/exercises-ppt.html";
        }
        public string ExercisesChoiceQuestion()
        {
            // Choice question page for exercises.
            return @"/Resource/html/exercises/exercises-choice-question.html";
        }
        #endregion

        #region RealExamQuestionBank

        public string RealExamQuestionBankMain()
        {
            // Real exam bank pages all sit in real-exam-question-bank and use the real-exam-
            // prefix.
            return @"/Resource/html/real-exam-question-bank/real-exam-main.html";
        }

        public string RealExamQuestionBankChoiceQuestion()
        {
            // Choice question page for the real exam bank.
            return @"/Resource/html/real-exam-question-bank/real-exam-choice-question.html";
        }

        public string RealExamQuestionBankTextAnalyze()
        {
            // Text-analysis page for the real exam bank.
            return @"/Resource/html/real-exam-question-bank/real-exam-text-analyze.html";
        }

        public string RealExamQuestionBankVideoAnalyze()
        {
            // Video-analysis page for the real exam bank.
            return @"/Resource/html/real-exam-question-bank/real-exam-video-analyze.html";
        }
        public string RealExamQuestionBankProgress()
        {
            // Progress page for the real exam bank.
            return @"/Resource/html/real-exam-question-bank/real-exam-progress.html";
        }
        public string RealExamQuestionBankFinishPaper()
        {
            // Finish page for a whole real exam paper.
            return @"/Resource/html/real-exam-question-bank/real-exam-finish.html";
        }
        public string RealExamQuestionBankFinishChoice()
        {
            // Finish page for the choice part only.
            return @"/Resource/html/real-exam-question-bank/real-exam-choice-finish.html";
        }
        public string RealExamQuestionBankFileOpScoringDetail()
        {
            // File-operation scoring detail for the real exam bank.
            return @"/Resource/html/real-exam-question-bank/real-exam-file-op-scoring-detail.html";
        }

        public string RealExamQuestionBankLog()
        {
            // Log page for the real exam bank.
            return @"/Resource/html/real-exam-question-bank/real-exam-log.html";
        }

        public string RealExamQuestionBankScoringSum()
        {
            // Score summary page for the real exam bank.
            return @"/Resource/html/real-exam-question-bank/real-exam-scoring-sum.html";
        }
        #endregion

        #region after class
        // 课后作业查班级结果
        public string AfterClassViewClassResults()
        {
            // Lives in after-class, beside HomeworkMain.
            return @"/Resource/html/after-class/homework-view-class-results.html";
        }
        #endregion

        #region ClassManagement

        // 添加班级
        public string ClassManagementAddClass()
        {
            // Class management pages sit in teaching-management, with homework and test-paper
            // subfolders.
            return @"/Resource/html/teaching-management/create-class.html";
        }
        
        // 导出数据空白页面
        public string ClassManagementExportData()
        {
            // Page for exporting data.
            return @"/Resource/html/teaching-management/export-data.html";
        }

        // 试卷管理文件夹
        public string ClassManagementPaperManagement()
        {
            // Page for managing papers.
            return @"/Resource/html/teaching-management/paper-management.html";
        }

        // 创建作业
        public string ClassManagementAddNewHomeworkSetup1()
        {
            // First step of creating homework; the second step is in
            // ClassManagementAddNewHomeworkSetup2.
            return @"/Resource/html/teaching-management/homework/add-new-homework-setup1.html";
        }
        public string ClassManagementAddNewHomeworkSetup2()
        {
            // Second step of creating homework.
            return @"/Resource/html/teaching-management/homework/add-new-homework-setup2.html";
        }
        // 添加学生
        public string ClassManagementAddStudent()
        {
            // Page for adding one student.
            return @"/Resource/html/teaching-management/add-student.html";
        }
        // 批量导入学生
        public string ClassManagementBatchImportStudent()
        {
            // Page for importing students in bulk.
            return @"/Resource/html/teaching-management/batch-import-student.html";
        }
        // 添加题库
        public string ClassManagementAddQuestionLibrary()
        {
            // Page for adding a question library, in the library subfolder.
            return @"/Resource/html/teaching-management/library/add-question-library.html";
        }
        // 批量导入题库
        public string LibraryManagementAddQuestionLibrary()
        {
            // Also in the library subfolder, although its name starts with LibraryManagement.
            return @"/Resource/html/teaching-management/library/batch-import-question-library.html";
        }
        public string ClassManagementAddHomeworkSetting()
        {
            // Settings step for new homework, in the homework subfolder.
            return @"/Resource/html/teaching-management/homework/add-homework-setting.html";
        }

        // 完成页面
        public string ClassManagementAddHomeworkFinish()
        {
            // Final step of creating homework.
            return @"/Resource/html/teaching-management/homework/add-homework-finish.html";
        }
        // 学生列表
        public string ClassManagementStudentList()
        {
            // List of students.
            return @"/Resource/html/teaching-management/student-list.html";
        }
        // 班级详情页面
        public string ClassManagementClassDetails()
        {
            // Details of a class.
            return @"/Resource/html/teaching-management/class-details.html";
        }
        // 修改班级信息页面
        public string ClassManagementModifyClassInfo()
        {
            // Form for changing class info.
            return @"/Resource/html/teaching-management/modify-class-info.html";
        }
        // 作业 DXK-3-12-2 作业详情页面
        public string ClassManagementAfterDetails()
        {
            // The file name view-homework-complete-info differs from the method name.
            return @"/Resource/html/teaching-management/view-homework-complete-info.html";
        }
        // 作业-补做作业
        public string ClassManagementMakeUpWork()
        {
            // Page for making up missed homework.
            return @"/Resource/html/teaching-management/make-up-work.html";
        }
        // 考试-补做考试
        public string ClassManagementMakeUpExam()
        {
            // Page for making up a missed exam.
            return @"/Resource/html/teaching-management/make-up-exam.html";
        }

        // 查看学生作业详情
        public string ClassManagementViewStudentWorkDetail()
        {
            // Work detail of one student.
            return @"/Resource/html/teaching-management/view-student-work-detail.html";
        }

        // 学生详情页面
        public string ClassManagementStudentDetails()
        {
            // Details of one student.
            return @"/Resource/html/teaching-management/student-details.html";
        }
        // 修改学生信息页面
        public string ClassManagementModifyStudent()
        {
            // Form for changing student info.
            return @"/Resource/html/teaching-management/modify-student.html";
        }
        //查看学生考试详情
        public string ClassManagementViewStudentExamDetail()
        {
            // Returns view-exam-complete-info, while ClassManagementExamDetails returns
            // view-student-exam-detail.
            return @"/Resource/html/teaching-management/view-exam-complete-info.html";
        }

        // 作业讲解
        public string ClassManagementHomeworkExplanation()
        {
            // Explanation page for homework.
            return @"/Resource/html/teaching-management/homework-explanation.html";
        }
        // 组卷考试
        public string ClassManagementExamDetails()
        {
            // Returns view-student-exam-detail.html, not an exam-details file.
            return @"/Resource/html/teaching-management/view-student-exam-detail.html";
        }
        // 试卷讲解
        public string ClassManagementExamExplanation()
        {
            // Explanation page for an exam paper.
            return @"/Resource/html/teaching-management/exam-explanation.html";
        }
        // 添加试卷
        public string ClassManagementAddNewTestPaper()
        {
            // The first step of adding a test paper; its file ends in setup1.
            return @"/Resource/html/teaching-management/test-paper/add-new-test-paper-setup1.html";
        }
        // 添加试卷
        public string ClassManagementAddNewTestPaperSetup2()
        {
            // Second step of adding a test paper.
            return @"/Resource/html/teaching-management/test-paper/add-new-test-paper-setup2.html";
        }
        // 添加考试
        public string ClassManagementAddNewTestPaperSetting()
        {
            // Settings step for a new test paper.
            return @"/Resource/html/teaching-management/test-paper/add-new-test-paper-setting.html";
        }
        // 考试完成
        public string ClassManagementAddTestPaperFinish()
        {
            // Final step of adding a test paper.
            return @"/Resource/html/teaching-management/test-paper/add-new-test-paper-finish.html";
        }
        // 班级管理-组卷考试-完成情况
        public string ClassManagementExamKsStateList()
        {
            // The file name uses underscores, unlike the other test-paper pages.
            return @"/Resource/html/teaching-management/test-paper/exam_ks_state_list.html";
        }

        #endregion

        #region common
        public string AnswerFileNotExistsTip()
        {
            // Top-level tip page; simulation has its own copy.
            return @"/Resource/html/answer-file-not-exists-tip.html";
        }
        public string ItemNotMarkTip()
        {
            // Tip page for an item that has not been marked.
            return @"/Resource/html/item-not-mark-tip.html";
        }

        public string AppNotCloseTip()
        {
            // Top-level tip page; simulation has its own copy.
            return @"/Resource/html/app-not-close-tip.html";
        }
        public string LoginTip()
        {
            // Uses an underscore in login_tip, unlike the hyphenated tip pages around it.
            return @"/Resource/html/login_tip.html";
        }

        public string FunctionUnlockList()
        {
            // The only path in this list under the uac folder.
            return@"/Resource/html/uac/function-unlock-list.html";
        }

        public string NativeWindowWrapper()
        {
            // Wrapper page for a native window, directly under html.
            return @"/Resource/html/window-wrapper.html";
        }

        #endregion
    }
}

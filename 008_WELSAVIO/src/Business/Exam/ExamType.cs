/*
 * Distinguishes two modes, Exam and Experience, numbered zero and one.
 */
namespace WELSAVIO.Business.Exam
{
    public enum ExamType
    {
        
        Exam,
        Experience

    }
}

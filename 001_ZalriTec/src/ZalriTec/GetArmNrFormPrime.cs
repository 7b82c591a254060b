namespace ZalriTec
{
    /// <summary> GetArmNrForm for PRIME: the arm the program is primed on. </summary>
    public class GetArmNrFormPrime : GetArmNrForm
    {
        public GetArmNrFormPrime()
        {
            Text = "Prime the program on arm";
        }
    }
}

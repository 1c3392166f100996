namespace Nova.Correct.Application
{
    public delegate void SingleColorResultHandler(object sender, Nova.Correct.SingleColorHandle.SingleColorResultEventArgs e);
}

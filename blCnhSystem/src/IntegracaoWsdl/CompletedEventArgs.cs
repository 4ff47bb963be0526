namespace blCnhSystem.IntegracaoWsdl {
    // Results of this web reference's asynchronous calls, which its delegates name.
    public class autenticacaoCompletedEventArgs : RetornoSoapEventArgs { }

    public class echoCompletedEventArgs : RetornoSoapEventArgs { }

    public class produtosCompletedEventArgs : RetornoSoapEventArgs { }

    public class sincronizacaoCompletedEventArgs : RetornoSoapEventArgs { }
}

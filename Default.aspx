<%@ Page Language="C#" AutoEventWireup="false" Inherits="RALTAFEN.ProductPages._index" %>

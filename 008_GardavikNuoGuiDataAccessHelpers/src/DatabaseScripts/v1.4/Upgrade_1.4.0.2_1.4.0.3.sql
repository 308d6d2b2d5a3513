-- No schema change from 1.4.0.2 to 1.4.0.3.
SELECT COUNT(*) FROM Version;
